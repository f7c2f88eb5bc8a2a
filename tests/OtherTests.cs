/*
 * Covers the in-app scene's rotating banners, a tutorial scene that steps through control panels,
 * and a weapon shop with cash, buying, selection and an offer alert. It also covers three small
 * components: menu music that persists across scenes, an effect that hides itself, and a character
 * preview turned by swipes. Tests seed PlayerPrefs, open a scene, press handlers or set axes and
 * buttons through Do, then read shown objects, sprites, outlines and stored values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The in-app screen (I1), the other version's screens (T1, S1) and the small parts (C1–C3).</summary>
public class OtherTests : Play
{
	/// <summary>
	/// Returns the name of the sprite on the object's Image, which lets tests follow the banner
	/// rotation.
	/// </summary>
	static string Sprite(string name)
	{
		return Object(name).GetComponent<Image>().sprite.name;
	}

	[Fact]
	public void I1_TheBannersRotateAndWrapTheButtonsOpenWhatTheyShowAndBackGoesToTheMenu()
	{
		Open("InApp");
		Do("press IAP._RightIAPButton");
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.shooter.two&", Take());
		// Every 3 s both banners step forward one ad: left goes ad2 then ad3, and right goes ad3
		// then wraps to ad1.
		Do("wait 3");
		Assert.Equal("ad2", Sprite("leftAd"));
		Assert.Equal("ad3", Sprite("rightAd"));
		Do("wait 3");
		Assert.Equal("ad3", Sprite("leftAd"));
		Assert.Equal("ad1", Sprite("rightAd"));
		// Each button opens the link for the ad it currently shows, so these links differ from the
		// first press.
		Do("press IAP._LeftIAPButton", "press IAP._RightIAPButton");
		Assert.Contains("shooter.three&referrer=utm_source=commando_secret\nurl: https://play.google.com/store/apps/details?id=com.example.shooter.one&", Take());
		General.nextBool = true;
		Do("press InApp_Scene.Back");
		Assert.Contains("ad: startapp interstitial", Printed);
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Shown("LevelSUI"));
	}

	[Fact]
	public void T1_EachControlUsedBringsTheNextPanelAfterTwoSeconds()
	{
		Open("Tutorial");
		Assert.True(Shown("swipePanel"));
		// A horizontal swipe alone does not advance; a vertical swipe, even once released, brings
		// the joystick panel after 2 s but not at 1.9 s.
		Do("axis MouseLook Horizontal -1", "wait 2.1");
		Assert.True(Shown("swipePanel"));
		Do("axis MouseLook Vertical 1", "axis MouseLook Vertical 0", "wait 1.9");
		Assert.False(Shown("joystickPanel"));
		Do("wait 0.2");
		Assert.True(Shown("joystickPanel"));
		Assert.False(Shown("swipePanel"));
		Assert.True(Shown("joystick"));
		// Moving the joystick, firing, reloading and throwing a grenade each bring the next panel
		// about 2 s later.
		Do("axis Joystick Horizontal 1", "wait 2.1");
		Assert.True(Shown("firePanel") && Shown("fire"));
		Do("button Fire on", "wait 2.1");
		Assert.True(Shown("reloadPanel") && Shown("reload"));
		Do("button Reload on", "wait 2.1");
		Assert.True(Shown("grenadePanel") && Shown("grenade"));
		Do("button Grenade on", "wait 2.1");
		Assert.True(Shown("finalPanel"));
		Assert.False(Shown("grenadePanel"));
	}

	/// <summary>Okay goes to Game only for level 1 that is not the next level to play.</summary>
	[Theory]
	[InlineData(1, 0, 1, 0)]
	[InlineData(1, 2, 0, 1)]
	[InlineData(4, 0, 0, 1)]
	public void T1_OkayGoesToTheGameOrBackToTheMenu(int level, int next, int scene, int nextPressed)
	{
		// Only level 1 with NEXTLEVELTOPLAY 0 goes to scene 1 with NextButtonPressed 0; the other
		// rows return to scene 0 with it set to 1. TUTORIAL is saved as "0" in each case.
		Saved("SelectedLevelIndex=" + level, "NEXTLEVELTOPLAY=" + next);
		Open("Tutorial");
		Do("press TutorialManager._OkayButton");
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(nextPressed, PlayerPrefs.GetInt("NextButtonPressed"));
		Assert.Equal("0", PlayerPrefs.GetString("TUTORIAL"));
	}

	[Fact]
	public void S1_TheShopOpensOnTheSavedWeaponBrowsesBuysAndSelects()
	{
		// Saved index 12 opens the sniper panel with weapon 12, its specs and its outlines
		// highlighted.
		Saved("SelectedWeaponIndex=12", "CASH=5000");
		Open("WeaponSelection");
		Assert.True(Shown("sniperPanel") && Shown("weapons[12]") && Shown("specs[12]"));
		Assert.True(Object("outlines[12]").GetComponent<Outline>().enabled);
		Assert.True(Object("sniperButton").GetComponent<Outline>().enabled);
		Assert.Equal("$40000", Text("priceText"));
		Do("press WeaponSelectionManager._ComingSoonButton");
		Assert.True(Shown("comingSoonPanel"));
		Assert.False(Shown("buyButton") || Shown("selectButton"));
		Do("press WeaponSelectionManager._AssualtButton");
		Assert.True(Shown("selectButton"));
		// Weapon 1 costs 4500, so 5000 leaves 500 and Select replaces Buy.
		Do("press WeaponSelectionManager._WeaponSelectButton 1");
		Assert.Equal("$4500", Text("priceText"));
		Assert.False(Shown("weapons[0]"));
		Do("press WeaponSelectionManager._BuyButton");
		Assert.Equal(1, PlayerPrefs.GetInt("WEAPON1"));
		Assert.Equal("500", Text("cashText"));
		Assert.True(Shown("selectButton"));
		Do("press WeaponSelectionManager._SelectButton");
		// Select shows the loading panel, hides the shop and saves index 1.
		Assert.True(Shown("loadingPanel"));
		Assert.False(Shown("weaponSelectionPanel"));
		Assert.False(Shown("weapons[1]"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedWeaponIndex"));
	}

	[Fact]
	public void S1_TooLittleCashOpensTheStoreAndBackAndPlusWork()
	{
		// 4499 is one short of weapon 1, so Buy opens the store, disables the manager and records
		// no purchase.
		Saved("CASH=4499");
		Open("WeaponSelection");
		Do("press WeaponSelectionManager._WeaponSelectButton 1", "press WeaponSelectionManager._BuyButton");
		Assert.True(Shown("storePanel"));
		Assert.False(Object("weaponSelectionPanel").GetComponent<WeaponSelectionManager>().enabled);
		Assert.False(Shown("assualtPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("WEAPON1"));
		// Reopening gives each following button a fresh scene.
		Open("WeaponSelection");
		Do("press WeaponSelectionManager._PlusButton");
		Assert.True(Shown("storePanel"));
		Open("WeaponSelection");
		Do("press WeaponSelectionManager._BackWeaponButton");
		Assert.True(Shown("levelPanel"));
		Assert.False(Shown("weaponSelectionPanel"));
	}

	/// <summary>On levels 3/4 the alert offers weapon 1, on 7/8 sniper 10, only when unowned and affordable.</summary>
	[Theory]
	[InlineData(3, 4500, false, true, 1)]
	[InlineData(4, 90000, true, false, 0)]
	[InlineData(7, 15000, false, true, 10)]
	[InlineData(8, 14999, false, false, 0)]
	[InlineData(5, 90000, false, false, 0)]
	public void S1_TheAlertOffersAWeaponAndYesGoesToIt(int level, int cash, bool owned, bool alert, int offered)
	{
		Saved("SelectedLevelIndex=" + level, "CASH=" + cash, owned ? "WEAPON1=1" : "");
		Open("WeaponSelection");
		// The alert offers weapon 1 on level 3 at exactly its 4500 price, and sniper 10 on level 7
		// at 15000. Owning weapon 1, being one coin short, or being on level 5 shows no alert.
		Assert.Equal(alert, Shown("alertPanel"));
		if (!alert)
			return;
		Do("press WeaponSelectionManager._YesButton");
		// Yes shows the offered weapon on its own panel.
		Assert.True(Shown("weapons[" + offered + "]"));
		Assert.True(Shown(offered == 10 ? "sniperPanel" : "assualtPanel"));
	}

	[Fact]
	public void C1_TheMenuMusicSurvivesSceneLoadsAndASecondCopyRemovesItself()
	{
		Open("MainMenu");
		GameObject music = Object("MenuMusic");
		Do("press MainMenu.SelectCharacter");
		// The music object survives the load of the weapons scene unchanged.
		Assert.Same(music, Object("MenuMusic"));
		Do("press Weapons_Selection.BackButton");
		Assert.Equal(0, Application.loadedLevel);
		// Back in the menu, a second copy removes itself; Single would throw if two remained.
		Assert.Same(music, Engine.Objects.Single(g => g.name == "MenuMusic"));
	}

	[Fact]
	public void C2_AShownEffectHidesAfterItsTimeEachTimeItIsShown()
	{
		Open("Level5");
		// The effect hides 1 s after it is shown, and a second activation starts the timer again.
		Do("activate Effect", "wait 0.8");
		Assert.True(Shown("Effect"));
		Do("wait 0.2");
		Assert.False(Shown("Effect"));
		Do("activate Effect", "wait 0.8");
		Assert.True(Shown("Effect"));
		Do("wait 0.2");
		Assert.False(Shown("Effect"));
	}

	[Fact]
	public void C3_SwipesTurnTheCharacterPreviewFromWhereItStands()
	{
		Open("MainMenu");
		Do("wait 1");
		Transform preview = Object("CharacterPreview").transform;
		// After 1 s the preview rests at (10, 180, 0).
		Assert.Equal(new Vector3(10, 180, 0), preview.eulerAngles);
		Do("axis MouseLook Horizontal 2", "wait 1");
		// A positive swipe turns the yaw to 235–250 within a second; a negative one brings it back
		// to 180–185 from wherever it stands.
		Assert.InRange(preview.eulerAngles.y, 235f, 250f);
		Do("axis MouseLook Horizontal -2", "wait 1");
		Assert.InRange(preview.eulerAngles.y, 180f, 185f);
		// Up looks up, within 40 degrees up and 20 down, across level both ways.
		Do("axis MouseLook Horizontal 0", "axis MouseLook Vertical 1", "wait 0.5");
		// The x angle wraps below 360, so 354–356 means about 5 degrees up; looking down then
		// reaches 9–11.
		Assert.InRange(preview.eulerAngles.x, 354f, 356f);
		Do("axis MouseLook Vertical -1", "wait 0.5");
		Assert.InRange(preview.eulerAngles.x, 9f, 11f);
	}
}
