/*
 * Exercises menu scene 0: opening it with ads, coins, locks and volume, paging levels and their
 * locks, the character shop, and selection into weapons scene 17. It also covers settings, quit,
 * outside links, store scene 18, the daily-streak reward with its 30-minute countdown, and
 * sharing. Tests seed PlayerPrefs, open the menu, press named handlers, and read texts, fills,
 * colours, statics and stored values. Dates are seeded as DateTime strings in the current culture,
 * computed relative to now.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu's jobs (M1–M10) and the rules they rest on.</summary>
public class MenuTests : Play
{
	[Fact]
	public void M1_OpeningTheMenuStartsTheAdsAndShowsCoinsLocksAndVolume()
	{
		Saved("Level2=1", "money=300");
		Open("MainMenu");
		Assert.Contains("load: scene 0 MainMenu", Printed);
		Assert.Contains("ad: admob banner defaultBanner shown (Banner, TOP_LEFT)", Printed);
		// Level2=1 hides lock2, while lock3 stays because Level3 is unset.
		Assert.False(Shown("lock2"));
		Assert.True(Shown("lock3"));
		Assert.Equal("300", Text("Money"));
		// With nothing saved, the volume slider starts at 1.
		Assert.Equal(1f, Object("volume").GetComponent<Slider>().value);
		Assert.False(Shown("LevelSUI"));
	}

	[Fact]
	public void M1_WithAdsUnlockedNoBannerOrSplashShows()
	{
		Saved("ADSUNLOCK=1");
		Open("MainMenu");
		Assert.DoesNotContain("banner", Printed);
		Assert.DoesNotContain("splash", Printed);
	}

	[Fact]
	public void M2_PlayOpensTheLevelPagesWhichPageAndCloseWithAnAd()
	{
		Open("MainMenu");
		Do("press MainMenu.MainPlayButton");
		Assert.True(Shown("LevelSUI"));
		Assert.True(Shown("L1"));
		// The first page has no Previous button; two presses of Next reach L3, the last page,
		// which has no Next.
		Assert.False(Shown("LevelPreviousButton"));
		Do("press MainMenu.LevelNExtButtonFunction");
		Assert.True(Shown("L2"));
		Assert.False(Shown("L1"));
		Do("press MainMenu.LevelNExtButtonFunction");
		Assert.True(Shown("L3"));
		Assert.False(Shown("LevelNextButton"));
		Do("press MainMenu.LevelPreviousButtonFunction");
		Assert.True(Shown("L2"));
		Take();
		Do("press MainMenu.LevelsBackButton");
		Assert.False(Shown("LevelSUI"));
		// Closing the level pages prints an interstitial.
		Assert.Contains("ad: admob interstitial", Take());
	}

	[Fact]
	public void M3_Level1IsAlwaysOpenAndMarksItsIntro()
	{
		Open("MainMenu");
		// Level 1 opens without being unlocked. It sets levelToLoad to 1 and noObjectives, the
		// mark that sends loading to the intro.
		Do("press MainMenu.MainPlayButton", "press MainMenu.Level1Button");
		Assert.True(Shown("CharactersUI"));
		Assert.Equal(1, MainMenu.levelToLoad);
		Assert.True(MainMenu.noObjectives);
	}

	/// <summary>Each level's button opens the character screen only once "LevelN" is 1.</summary>
	[Theory]
	[InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)] [InlineData(8)]
	[InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)] [InlineData(13)] [InlineData(14)] [InlineData(15)]
	public void M3_ALockedLevelDoesNothingAndAnUnlockedOneOpensTheCharacters(int level)
	{
		Open("MainMenu");
		Do("press MainMenu.Level" + level + "Button");
		Assert.False(Shown("CharactersUI"));
		// The key is written between the two presses, so the button reads it at press time rather
		// than when the scene loads.
		PlayerPrefs.SetInt("Level" + level, 1);
		Do("press MainMenu.Level" + level + "Button");
		Assert.True(Shown("CharactersUI"));
		Assert.Equal(level, MainMenu.levelToLoad);
		Assert.False(MainMenu.noObjectives);
	}

	[Fact]
	public void M4_TheCharacterShopBrowsesBuysRefusesAndGoesBack()
	{
		Saved("money=600");
		Open("MainMenu");
		// Level1Button opens the character screen directly, without pressing Play first.
		Do("press MainMenu.Level1Button");
		Assert.Equal("DAVID", Text("Name"));
		Assert.True(Shown("Characters[0]"));
		Assert.True(Shown("SelectCharacterbutton"));
		Do("press MainMenu.NextCharacterbuttonFunction");
		Assert.Equal("MIKE", Text("Name"));
		Assert.Equal("250", Text("Price"));
		Assert.Equal(0.6f, Fill("speed"));
		Assert.True(Shown("BuyCharacterButton"));
		Do("press MainMenu.BuyCharacter");
		// 600 minus MIKE's 250 leaves 350; character2 becomes owned, its price text clears and
		// Select replaces Buy.
		Assert.Equal(350, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("character2"));
		Assert.Equal("", Text("Price"));
		Assert.True(Shown("SelectCharacterbutton"));
		// NINA costs 500, more than 350, so the insufficient panel opens and the money is
		// unchanged.
		Do("press MainMenu.NextCharacterbuttonFunction", "press MainMenu.BuyCharacter");
		Assert.True(Shown("InsufficentCash"));
		Assert.Equal(350, PlayerPrefs.GetInt("money"));
		Do("press MainMenu.InsufficentClose", "press MainMenu.PreviousCharacterbuttonFunction");
		Assert.False(Shown("InsufficentCash"));
		Assert.Equal("MIKE", Text("Name"));
		Take();
		Do("press MainMenu.CharactersBack");
		// Back prints an interstitial followed by the top-left banner, and hides the screen and
		// MIKE's preview.
		Assert.Contains("ad: admob interstitial\nad: admob banner defaultBanner shown (Banner, TOP_LEFT)", Take());
		Assert.False(Shown("CharactersUI"));
		Assert.False(Shown("Characters[1]"));
	}

	/// <summary>Each character's price is what its Buy takes; one coin less opens the insufficient panel.</summary>
	[Theory]
	[InlineData(2, "MIKE", 250)]
	[InlineData(3, "NINA", 500)]
	[InlineData(4, "JOEY", 1000)]
	[InlineData(5, "SOPHIE", 1500)]
	public void M4_EachCharacterCostsItsShownPrice(int character, string name, int price)
	{
		// One coin short is refused and the exact price is accepted, leaving 0 coins. Character N
		// is reached by N-1 presses of Next from DAVID.
		Saved("money=" + (price - 1));
		Open("MainMenu");
		Do("press MainMenu.Level1Button");
		for (int i = 1; i < character; i++)
			Do("press MainMenu.NextCharacterbuttonFunction");
		Assert.Equal(name, Text("Name"));
		Assert.Equal(price.ToString(), Text("Price"));
		Do("press MainMenu.BuyCharacter");
		Assert.True(Shown("InsufficentCash"));
		Assert.Equal(0, PlayerPrefs.GetInt("character" + character));
		PlayerPrefs.SetInt("money", price);
		Do("press MainMenu.BuyCharacter");
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("character" + character));
	}

	[Fact]
	public void M5_SelectingAnOwnedCharacterSavesItAndOpensTheWeapons()
	{
		Saved("character3=1");
		Open("MainMenu");
		// Two presses of Next from DAVID reach character 3, which character3=1 marks as owned;
		// selecting it saves 3 and opens weapons scene 17.
		Do("press MainMenu.Level1Button", "press MainMenu.NextCharacterbuttonFunction", "press MainMenu.NextCharacterbuttonFunction");
		Do("press MainMenu.SelectCharacter");
		Assert.Equal(3, PlayerPrefs.GetInt("selectedCharacter"));
		Assert.Equal(17, Application.loadedLevel);
	}

	[Fact]
	public void M6_SettingsSetTheVolumeAndAutoShoot()
	{
		Open("MainMenu");
		Do("press MainMenu.SettingsButton");
		Assert.True(Shown("SettingsUI"));
		Do("slide volume 0.4");
		Assert.Equal(0.4f, AudioListener.volume);
		Do("press MainMenu.AutoShootOffFunction");
		Assert.False(MainMenu.autoShoot);
		// The active auto-shoot button turns white and the other turns grey.
		Assert.Equal(Color.grey, Object("AutoOnButton").GetComponent<Image>().color);
		Assert.Equal(Color.white, Object("AutoOffButton").GetComponent<Image>().color);
		Do("press MainMenu.AutoShootOnFunction");
		Assert.True(MainMenu.autoShoot);
		Assert.Equal(Color.grey, Object("AutoOffButton").GetComponent<Image>().color);
		Do("press MainMenu.SettingsBackButton");
		Assert.False(Shown("SettingsUI"));
	}

	[Fact]
	public void M7_QuitAsksWithAnAdNoClosesYesQuits()
	{
		Open("MainMenu");
		Take();
		Do("press MainMenu.QuitButton");
		// Quit plays an ad before asking; No closes the question without quitting.
		Assert.Contains("ad: vungle YOUR_VUNGLE_PLACEMENT_ID", Take());
		Assert.True(Shown("QuitUI"));
		Do("press MainMenu.QuitNoButton");
		Assert.False(Shown("QuitUI"));
		Assert.False(Engine.QuitRequested);
		Do("press MainMenu.QuitButton", "press MainMenu.QuitYesButton");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void M8_MoreRateAndPrivacyOpenTheirPagesAndStoreOpensTheInAppScreen()
	{
		Open("MainMenu");
		Do("press MainMenu.MoreButton", "press MainMenu.RateUsButton", "press MainMenu.PrivacyPolicyButton");
		Assert.Contains("url: https://play.google.com/store/apps/dev?id=", Printed);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.game", Printed);
		Assert.Contains("url: https://privacy.example/privacy-policy/", Printed);
		Do("press MainMenu.StoreButton");
		Assert.Equal(18, Application.loadedLevel);
	}

	static string DaysAgo(double days)
	{
		// Fractional days are allowed; 1.1 days is 26.4 hours before now, written in the current
		// culture's format.
		return DateTime.Now.AddDays(-days).ToString();
	}

	[Fact]
	public void M9_ALaunchADayAfterTheLastRewardGivesTheNextDaysReward()
	{
		Open("MainMenu");
		// The first launch sets first to 1 and d to 0, and shows no bonus panel.
		Assert.Equal(1, PlayerPrefs.GetInt("first"));
		Assert.Equal(0, PlayerPrefs.GetInt("d"));
		Assert.False(Shown("bonusPanel"));
		// With d=2 and the last play 1.1 days ago, the streak advances to 3 and shows text[2],
		// index d-1. The stored time is 370 s back.
		Saved("first=1", "d=2", "PlayDate=" + DaysAgo(1.1), "time=" + DateTime.Now.AddSeconds(-370));
		Open("MainMenu");
		Assert.True(Shown("bonusPanel"));
		Assert.Equal(3, PlayerPrefs.GetInt("d"));
		Assert.True(Shown("text[2]"));
		Assert.False(Shown("text[3]"));
		// The countdown runs 30 minutes from "time": 6 min 10 s ago shows 23 minutes left.
		Assert.StartsWith("23 : ", Text("time"));
	}

	[Fact]
	public void M9_TwoDaysAwayResetsTheStreakAndTheStreakStopsAtSeven()
	{
		// Being away 2.5 days resets d to 0 and shows no panel.
		Saved("first=1", "d=4", "PlayDate=" + DaysAgo(2.5), "time=" + DaysAgo(0));
		Open("MainMenu");
		Assert.False(Shown("bonusPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("d"));
		// At d=7, a launch 1.5 days later keeps d at 7 and shows text[6].
		Saved("first=1", "d=7", "PlayDate=" + DaysAgo(1.5), "time=" + DaysAgo(0));
		Open("MainMenu");
		Assert.True(Shown("bonusPanel"));
		Assert.Equal(7, PlayerPrefs.GetInt("d"));
		Assert.True(Shown("text[6]"));
	}

	/// <summary>The countdown runs 30 minutes from "time", stays at zero, and ends after half a day.</summary>
	[Fact]
	public void M9_TheCountdownRunsThirtyMinutesAndHalfADayEndsIt()
	{
		Open("MainMenu");
		// A fresh launch reads either 30 : 0 or 29 : 59, depending on when the clock ticks.
		Assert.Contains(Text("time"), new[] { "30 : 0", "29 : 59" });
		// Forty minutes after "time", the countdown holds at 0 : 0 while halfHourPassed is still
		// false; 25 hours after sets it.
		Saved("first=1", "PlayDate=" + DaysAgo(0), "time=" + DateTime.Now.AddMinutes(-40));
		Open("MainMenu");
		Assert.Equal("0 : 0", Text("time"));
		Assert.False(Object("DailyBonus").GetComponent<DailyBonus>().halfHourPassed);
		Saved("first=1", "PlayDate=" + DaysAgo(0), "time=" + DateTime.Now.AddHours(-25));
		Open("MainMenu");
		Assert.True(Object("DailyBonus").GetComponent<DailyBonus>().halfHourPassed);
	}

	[Fact]
	public void M9_TheDatesReadBackAfterTheLanguageChanges()
	{
		// The culture is saved and restored in finally, so later tests keep the original one.
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Open("MainMenu");
			// Dates written under en-US must still parse under de-DE, or the countdown would not
			// restart near 30 minutes.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Open("MainMenu");
			Assert.Contains(Text("time"), new[] { "30 : 0", "29 : 59" });
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void M10_ShareSendsATextIntentWithTheSubjectAndTheLink()
	{
		Open("MainMenu");
		Do("press Share.shareText");
		// Sharing prints an ACTION_SEND intent of type text/plain, carrying a subject extra and a
		// text extra with the store link.
		Assert.Contains("android: startActivity android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain) " +
			"putExtra(android.content.Intent.EXTRA_SUBJECT, ", Printed);
		Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, \"https://play.google.com/store/apps/details?id=com.example.game\")", Printed);
	}
}
