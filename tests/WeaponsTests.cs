/*
 * Drives the weapon selection scene through the Play harness: each test seeds saved prefs, opens a
 * scene, presses Weapons_Selection handlers by name, then checks shown objects, texts, fill bars,
 * prefs and the loaded level. Play wipes the prefs file and the scripts' statics before every
 * test, so each case starts from only what it saves. W3 runs one body for every weapon, pairing
 * the panel and weapon handlers with the model, price, ownership key and equip slot.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The weapon selection's jobs (W1–W7) and the rules they rest on.</summary>
public class WeaponsTests : Play
{
	[Fact]
	public void W1_OpeningClearsTheEquippedChoicesAndShowsTheFirstHandgun()
	{
		// Both equipped slots start at 2, so the zeros checked later show the scene cleared them
		// and did not just find them unset.
		Saved("selectedAR=2", "selectedHG=2");
		Open("MainMenu");
		// The menu slider sets 0.2 before leaving, yet the last check expects the listener back at
		// 1 once the weapon scene is open.
		Do("slide volume 0.2", "press MainMenu.SelectCharacter");
		Assert.Equal(17, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("selectedAR"));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedHG"));
		Assert.True(Shown("HandGuns[0]"));
		Assert.True(Shown("DeserteageFG"));
		Assert.StartsWith("The Desert Eagle", Text("DescriptionText"));
		Assert.True(Shown("TouchManagerPanel"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void W2_EachCategoryShowsItsWeaponsStatsPricesAndHighlight()
	{
		// Owning SG2 but not SG1 shows both states in one category: an unowned gun shows its
		// price, an owned one an empty price and the Select button.
		Saved("SG2=1");
		Open("WeaponsSelection");
		Do("press Weapons_Selection.ShotGunsPanelFunction");
		Assert.True(Shown("ShotGuns[0]"));
		Assert.False(Shown("HandGuns[0]"));
		Assert.True(Shown("Shot1FG"));
		Assert.Equal("250", Text("PriceText"));
		Assert.Equal(0.8f, Fill("power"));
		// Another gun in the same category hides the previous model and highlight and moves the
		// power bar from 0.8 to 0.9.
		Do("press Weapons_Selection.ShotGun2Function");
		Assert.True(Shown("ShotGuns[1]"));
		Assert.False(Shown("ShotGuns[0]"));
		Assert.True(Shown("Shot2FG"));
		Assert.False(Shown("Shot1FG"));
		Assert.StartsWith("The Remington Model 870", Text("DescriptionText"));
		Assert.Equal("", Text("PriceText"));
		Assert.True(Shown("SelectButton"));
		Assert.Equal(0.9f, Fill("power"));
		// Changing category also hides the model left over from the previous category.
		Do("press Weapons_Selection.SniperPanelFunction", "press Weapons_Selection.Sniper2Function");
		Assert.True(Shown("Snipers[1]"));
		Assert.False(Shown("ShotGuns[1]"));
		Assert.Equal("1000", Text("PriceText"));
		Assert.Equal(0.3f, Fill("rate"));
	}

	/// <summary>Each weapon's shown price is what Buy takes, under its ownership key; Equip saves its slot.</summary>
	[Theory]
	[InlineData("HandGunPanelFuntion", "MagnumFunction", "HandGuns[1]", 100, "HG2", "selectedHG", 2)]
	[InlineData("AssaultRiflesPanelFunction", "AkFunction", "AssaultRifles[0]", 250, "AR1", "selectedAR", 1)]
	[InlineData("AssaultRiflesPanelFunction", "M16Function", "AssaultRifles[1]", 450, "AR2", "selectedAR", 2)]
	[InlineData("AssaultRiflesPanelFunction", "SVCFunction", "AssaultRifles[2]", 600, "AR3", "selectedAR", 3)]
	[InlineData("ShotGunsPanelFunction", "ShotGun1Function", "ShotGuns[0]", 250, "SG1", "selectedSG", 1)]
	[InlineData("ShotGunsPanelFunction", "ShotGun2Function", "ShotGuns[1]", 500, "SG2", "selectedSG", 2)]
	[InlineData("SubMachineGunsPanelFunction", "SUbGun1Function", "SubMachineGuns[0]", 250, "SMG1", "selectedSMG", 1)]
	[InlineData("SubMachineGunsPanelFunction", "SUbGun2Function", "SubMachineGuns[1]", 500, "SMG2", "selectedSMG", 2)]
	[InlineData("SniperPanelFunction", "Sniper1Function", "Snipers[0]", 500, "SCOPE1", "selectedSCOPE", 1)]
	[InlineData("SniperPanelFunction", "Sniper2Function", "Snipers[1]", 1000, "SCOPE2", "selectedSCOPE", 2)]
	public void W3_EachWeaponCostsItsShownPriceAndEquipsItsSlot(string panel, string weapon, string model, int price, string key, string selected, int slot)
	{
		// Money starts one short: for the Magnum at 100, Buy with 99 must fail and leave HG2 at 0;
		// with exactly 100 the second Buy succeeds and leaves 0.
		Saved("money=" + (price - 1));
		Open("WeaponsSelection");
		Do("press Weapons_Selection." + panel, "press Weapons_Selection." + weapon);
		Assert.True(Shown(model));
		Assert.Equal(price.ToString(), Text("PriceText"));
		Do("press Weapons_Selection.BuyWeaponFunction");
		Assert.True(Shown("InsufficentPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Do("press Weapons_Selection.BackToSelectionFromInsufficent");
		Assert.False(Shown("InsufficentPanel"));
		// Written straight to prefs while the scene stays open, so the passing Buy shows money is
		// read at the press.
		PlayerPrefs.SetInt("money", price);
		Do("press Weapons_Selection.BuyWeaponFunction");
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.True(Shown("SelectButton"));
		Do("press Weapons_Selection.SelectWeaponFunction");
		Assert.Equal(slot, PlayerPrefs.GetInt(selected));
		Assert.True(Shown("PlayButton"));
		Assert.Equal(Color.white, Object("Selectbuttontext").GetComponent<Text>().color);
	}

	[Fact]
	public void W4_EquippingShowsPlayWhichFillsTheDefaultsAndOpensLoading()
	{
		Saved("SG1=1", "SMG2=1");
		Open("WeaponsSelection");
		Do("press Weapons_Selection.AssaultRiflesPanelFunction");
		// Nothing equipped yet keeps Play hidden; equipping a single slot is enough to show it.
		Assert.False(Shown("PlayButton"));
		Do("press Weapons_Selection.SubMachineGunsPanelFunction", "press Weapons_Selection.SUbGun2Function", "press Weapons_Selection.SelectWeaponFunction");
		Assert.True(Shown("PlayButton"));
		Do("press Weapons_Selection.PlayFinalFunction");
		// Expected slots: SMG holds the equipped 2, HG and the owned SG come out as 1, and AR and
		// scope, with nothing owned, stay 0.
		Assert.Equal(16, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("selectedHG"));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedAR"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedSG"));
		Assert.Equal(2, PlayerPrefs.GetInt("selectedSMG"));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedSCOPE"));
	}

	[Fact]
	public void W5_SettingsOpenAndGoBackWithAutoShootAndVolume()
	{
		Open("WeaponsSelection");
		Do("press Weapons_Selection.ToSettingsbutton");
		Assert.True(Shown("SettingsPanel"));
		Assert.False(Shown("HandGunsPanel"));
		Assert.False(Shown("HandGuns[0]"));
		Do("press Weapons_Selection.AutoOff");
		// autoShoot is a static on MainMenu that Play resets between tests, so its value here
		// comes only from these presses.
		Assert.False(MainMenu.autoShoot);
		Assert.Equal(Color.grey, Object("autoon").GetComponent<Image>().color);
		Do("press Weapons_Selection.AutoOn");
		Assert.True(MainMenu.autoShoot);
		Assert.Equal(Color.grey, Object("autooff").GetComponent<Image>().color);
		Do("slide Volume 0.3");
		Assert.Equal(0.3f, AudioListener.volume);
		Do("press Weapons_Selection.backToSelection");
		Assert.False(Shown("SettingsPanel"));
		Assert.True(Shown("HandGunsPanel"));
		Assert.True(Shown("TouchManagerPanel"));
	}

	[Fact]
	public void W6_BackShowsAnAdAndGoesToTheMenuAndInAppOpensTheStore()
	{
		Open("MainMenu");
		Do("press MainMenu.SelectCharacter");
		// Take empties the printed log so the ad check sees only what BackButton printed.
		Take();
		Do("press Weapons_Selection.BackButton");
		Assert.Contains("ad: admob interstitial", Take());
		Assert.Equal(0, Application.loadedLevel);
		// Back left the weapon scene, so it is opened again before the store button is tried.
		Open("WeaponsSelection");
		Do("press Weapons_Selection.InAppPanel");
		Assert.Equal(18, Application.loadedLevel);
	}

	[Fact]
	public void W7_TheGunTurnsByItselfAndWithTheRotTouchAxes()
	{
		Open("WeaponsSelection");
		// With no input, a second of frames only spins the gun about z, leaving y at 0.
		Do("wait 1");
		Vector3 turned = Object("HandGuns[0]").transform.eulerAngles;
		Assert.Equal(0f, turned.y);
		Assert.True(turned.z > 10);
		Do("axis rot Horizontal 1", "axis rot Vertical 2", "wait 1");
		turned = Object("HandGuns[0]").transform.eulerAngles;
		// About a second of frames: horizontal turns back around y, vertical tilts around x.
		Assert.InRange(turned.y, 325f, 335f);
		// eulerAngles wraps into 0–360, so y near 330 is about 30 degrees the negative way for
		// axis 1, and x near 60 for axis 2, roughly 30 degrees per unit.
		Assert.InRange(turned.x, 55f, 65f);
	}
}
