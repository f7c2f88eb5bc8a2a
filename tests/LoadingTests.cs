/*
 * Checks where loading scene 16 sends the player after the menu. The first play of level 1 goes
 * through an ad to intro scene 19, then back to loading for the briefing. Other levels show their
 * briefing, and Back or a level's main-menu button returns to scene 0. PlayFromMenu is the shared
 * route through the menu, character screen and weapons screen.
 */
using UnityEngine;
using Xunit;

/// <summary>The loading scene's routes (L1) and the helicopter intro (H1).</summary>
public class LoadingTests : Play
{
	/// <summary>From the menu: a level's button, the first character, the first handgun, Play.</summary>
	static void PlayFromMenu(string levelButton)
	{
		Open("MainMenu");
		Do("press MainMenu.MainPlayButton", "press MainMenu." + levelButton, "press MainMenu.SelectCharacter",
			"press Weapons_Selection.SelectWeaponFunction", "press Weapons_Selection.PlayFinalFunction");
		// Play always lands in scene 16 first, whatever the level.
		Assert.Equal(16, Application.loadedLevel);
	}

	[Fact]
	public void L1_TheFirstPlayOfLevel1ShowsAnAdThenGoesToItsIntro()
	{
		PlayFromMenu("Level1Button");
		// The interstitial and a medium-rectangle banner print as soon as loading opens.
		Assert.Contains("ad: admob interstitial\nad: admob banner defaultBanner shown (MediumRectangle, TOP_CENTER)", Take());
		// Loading waits 3.9 s, then leaves for the intro by 4.0 s.
		Do("wait 3.9");
		Assert.Equal(16, Application.loadedLevel);
		Do("wait 0.1");
		Assert.Equal(19, Application.loadedLevel);
	}

	[Fact]
	public void H1_TheIntroFliesToItsPointThenTheMissileThenLevel1sBriefing()
	{
		PlayFromMenu("Level1Button");
		Do("wait 4", "wait 0.1");
		// A nonzero rotor angle shows that the intro is animating.
		Assert.NotEqual(0f, Object("Rotor").transform.eulerAngles.x);
		// At 28.9 s into the intro, the dialog shows and the missile is hidden. Two tenths later
		// they swap, with the helicopter exactly at Point.
		Do("wait 24.8");
		Assert.True(Shown("DialougPanel"));
		Assert.False(Shown("Missile"));
		Do("wait 0.2");
		Assert.True(Shown("Missile"));
		Assert.False(Shown("DialougPanel"));
		Assert.Equal(0f, Vector3.Distance(Object("Helicopter").transform.position, Object("Point").transform.position));
		// Three seconds after the missile, the intro returns to loading, and 4.1 s later the level
		// 1 briefing is filled in.
		Do("wait 3");
		Assert.Equal(16, Application.loadedLevel);
		Do("wait 4.1");
		Assert.Equal("Level 01", Text("title"));
		Assert.Equal("1: kill both enemies ", Text("obj1"));
		Do("press Loading.startgame");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void L1_AnotherLevelShowsItsBriefingAndBackGoesToTheMenu()
	{
		Saved("Level3=1");
		PlayFromMenu("Level3Button");
		Do("wait 4.1");
		Assert.True(Shown("objectivelevel"));
		Assert.Equal("Level 03", Text("title"));
		Assert.StartsWith("Great job on disabling the Alarm", Text("details"));
		// Level 3 has no second objective, so its text is empty.
		Assert.Equal("", Text("obj2"));
		Assert.Equal("bullets can be purchased during the gameplay", Text("hint"));
		Do("press Loading.back");
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>Level 1's intro mark goes when the player backs out of its character screen or its weapons.</summary>
	[Theory]
	[InlineData("press MainMenu.CharactersBack")]
	[InlineData("press MainMenu.SelectCharacter;press Weapons_Selection.BackButton")]
	public void L1_AfterBackingOutOfLevel1AnotherLevelGetsItsBriefing(string backOut)
	{
		// Level1Button sets MainMenu.noObjectives, the intro mark. Backing out must clear it, or
		// level 2 would go to intro scene 19 instead of showing its briefing in scene 16.
		Saved("Level2=1");
		Open("MainMenu");
		Do("press MainMenu.MainPlayButton", "press MainMenu.Level1Button");
		// Splitting on ';' lets a single data row carry two presses.
		Do(backOut.Split(';'));
		Do("press MainMenu.Level2Button", "press MainMenu.SelectCharacter", "press Weapons_Selection.SelectWeaponFunction",
			"press Weapons_Selection.PlayFinalFunction", "wait 4.1");
		Assert.Equal(16, Application.loadedLevel);
		Assert.Equal("Level 02", Text("title"));
	}

	[Fact]
	public void L1_ALevelsMainMenuButtonGoesThroughLoadingToTheMenu()
	{
		Saved("selectedCharacter=1");
		Open("Level2");
		Do("press General.MainMenuButton");
		// From inside a level, the main-menu button also passes through scene 16, then reaches
		// scene 0 after 4 s with the level list closed.
		Assert.Equal(16, Application.loadedLevel);
		Do("wait 4");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Shown("LevelSUI"));
	}
}
