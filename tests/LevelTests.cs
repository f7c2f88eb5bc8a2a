/*
 * Drives the level scenes through scripted steps and checks what each one shows, counts, pays and
 * routes. Tests seed stored entries with Saved, load a scene with Open, and feed commands such as
 * press, wait, move and health to Do. They then read shown objects, printed lines, PlayerPrefs and
 * static flags such as General.complete and General.score. EnterLevel plays the full menu route
 * into a level. KillAll zeroes enemies named Enemy1 upward, and many tests here rely on it.
 */
using CoverShooter;
using UnityEngine;
using Xunit;

/// <summary>The levels' jobs (G1–G8) and the rules they rest on.</summary>
public class LevelTests : Play
{
	/// <summary>The way a player gets into a level: menu, level button, character, weapon, briefing, Start.</summary>
	static void EnterLevel(int level)
	{
		// Setting "LevelN" to 1 unlocks the level, so its menu button opens the character screen
		// instead of doing nothing.
		Saved("Level" + level + "=1");
		Open("MainMenu");
		// The 4.1 s wait covers the loading scene's delay before its briefing and Start button
		// appear.
		Do("press MainMenu.Level" + level + "Button", "press MainMenu.SelectCharacter", "press Weapons_Selection.SelectWeaponFunction",
			"press Weapons_Selection.PlayFinalFunction", "wait 4.1", "press Loading.startgame");
		// A level's build index equals its number, so Level2 is scene 2.
		Assert.Equal(level, Application.loadedLevel);
	}

	/// <summary>
	/// Sends one health-zero command per enemy, from Enemy1 to EnemyN; with 0 it sends none.
	/// </summary>
	static void KillAll(int enemies)
	{
		for (int i = 1; i <= enemies; i++)
			Do("health Enemy" + i + " 0");
	}

	[Fact]
	public void G1_TheChosenCharacterIsThePlayerWithItsOwnedAndEquippedGuns()
	{
		// selectedCharacter and selectedAR are 1-based here: 3 maps to Characters[2] and to that
		// character's Rifles[2].
		Saved("selectedCharacter=3", "HG2=1", "SCOPE2=1", "selectedAR=3");
		Open("Level2");
		Assert.Contains("ad: admob banner defaultBanner shown (Banner, BOTTOM_CENTER)", Printed);
		Assert.True(Shown("Characters[2]"));
		Assert.False(Shown("Characters[0]"));
		Assert.False(Shown("Characters[4]"));
		// The camera's target and the minimap's player transform must both be the chosen
		// character, not the first one.
		Assert.Equal(Object("Characters[2]").GetComponent<CharacterMotor>(), Object("MainCamera").GetComponent<ThirdPersonCamera>().Target);
		Assert.Equal(Object("Characters[2]").transform, Object("MiniMap").GetComponent<MapCanvasController>().playerTransform);
		Assert.True(Shown("gun1") && Shown("gun2") && Shown("gun11"));
		Assert.False(Shown("gun3"));
		Assert.True(Shown("Characters[2].Rifles[2]"));
		Assert.False(Shown("Characters[2].Rifles[0]"));
		// The exit and its effect stay hidden until the kill target is reached.
		Assert.False(Shown("Destination"));
		Assert.False(Shown("LevelEffect"));
	}

	[Fact]
	public void G2_EachKillCountsOnceAndTheExitShowsAtTheTargetThenReachingItCompletes()
	{
		Open("Level2");
		// Walking to the exit at z 60 before any kill must not complete, because the exit counts
		// only once it is shown.
		Do("move Characters[0] 0 0 60", "wait 0.5");
		Assert.False(General.complete);
		Do("move Characters[0] 0 0 0");
		KillAll(4);
		// Killing Enemy4 a second time must leave the score at 4, so each death is counted once.
		Do("health Enemy4 0", "wait 1");
		Assert.Equal(4, General.score);
		Assert.False(Shown("Destination"));
		// The fifth kill reaches Level2's target of 5 and reveals the exit.
		Do("health Enemy5 0", "wait 0.1");
		Assert.True(Shown("Destination"));
		Assert.True(Shown("LevelEffect"));
		// z 56 is still outside the exit's reach and 57.5 is inside, so the margin is narrow.
		Do("move Characters[0] 0 0 56");
		Assert.False(General.complete);
		Do("move Characters[0] 0 0 57.5");
		Assert.True(General.complete);
	}

	[Fact]
	public void G2_StandingASecondInTheCompleteZoneCompletes()
	{
		Open("Level4");
		// (-60, 0, 1) lies in Level4's complete zone: 0.9 s there is not enough, and the next 0.1
		// s completes the level.
		Do("move Characters[0] -60 0 1", "wait 0.9");
		Assert.False(General.complete);
		Do("wait 0.1");
		Assert.True(General.complete);
	}

	/// <summary>
	/// Every level: its target of kills shows the exit (or completes at once in 3, 8, 9, 14); completing
	/// unlocks the next level and pays 250 coins once.
	/// </summary>
	[Theory]
	[InlineData(1, 5)] [InlineData(2, 5)] [InlineData(3, 3)] [InlineData(4, 4)] [InlineData(5, 3)]
	[InlineData(6, 4)] [InlineData(7, 1)] [InlineData(8, 3)] [InlineData(9, 6)] [InlineData(10, 3)]
	[InlineData(11, 5)] [InlineData(12, 4)] [InlineData(13, 5)] [InlineData(14, 10)] [InlineData(15, 7)]
	public void G3_EachLevelsTargetCompletesItUnlocksTheNextAndPaysOnce(int level, int target)
	{
		// Levels 3, 8, 9 and 14 complete as soon as their target is met; the others first show the
		// exit, which the player reaches at z 60.
		bool exit = level != 3 && level != 8 && level != 9 && level != 14;
		Open("Level" + level);
		// This stops one kill short; for level 4 with target 4, Enemy1 to Enemy3 die and neither
		// completion nor the exit may occur.
		KillAll(target - 1);
		Do("wait 0.5");
		Assert.False(General.complete);
		Assert.False(exit && Shown("Destination"));
		// This also re-kills the earlier enemies, which only works because a repeated death does
		// not count again.
		KillAll(target);
		Do("wait 0.1");
		// Completion at this point is expected exactly when the level has no exit.
		Assert.Equal(!exit, General.complete);
		if (exit)
			Do("move Characters[0] 0 0 60");
		Assert.True(General.complete);
		// The completion panel and its interstitial appear about three seconds after completing.
		Do("wait 3.1");
		Assert.True(Shown("CompletePanel"));
		Assert.Contains("ad: startapp interstitial", Printed);
		// Level 15 is the last one, so nothing sets "Level16" and reading it gives 0.
		Assert.Equal(level < 15 ? 1 : 0, PlayerPrefs.GetInt("Level" + (level + 1)));
		Do("wait 1");
		// Money starts unset, so 250 after a further second shows the reward was paid once and not
		// repeated.
		Assert.Equal(250, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void G3_CompletionFillsTheBarThenAdUnlockCoinsAndPanelThenNextOpensTheLevelList()
	{
		EnterLevel(2);
		KillAll(5);
		Do("wait 0.1", "move Characters[0] 0 0 60");
		Assert.True(Shown("lvlCompletingImage"));
		Do("wait 0.2");
		// Two tenths of a second after reaching the exit, the bar is between half and nine tenths
		// full.
		Assert.InRange(Fill("lvlCompletingImage"), 0.5f, 0.9f);
		Do("wait 2.7");
		Assert.False(Shown("CompletePanel"));
		// At 2.9 s the bar is full, but the panel has not appeared yet.
		Assert.Equal(1f, Fill("lvlCompletingImage"));
		// This Take discards earlier output, so the next Take holds only what the following 0.2 s
		// printed.
		Take();
		Do("wait 0.2");
		string ads = Take();
		Assert.Contains("ad: unity ads video", ads);
		// The medium rectangle stays beside the panel.
		Assert.EndsWith("ad: admob banner defaultBanner shown (MediumRectangle, MIDDLE_LEFT)\n", ads);
		Assert.True(Shown("CompletePanel"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
		Assert.Equal(250, PlayerPrefs.GetInt("money"));
		Do("press General.NextButton");
		// Next returns to scene 0, the menu, with its level list open.
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Shown("LevelSUI"));
	}

	[Fact]
	public void G4_DeathShowsAnAdAndTheFailPanelAfterThreeSeconds()
	{
		EnterLevel(2);
		// At 2.8 s after death the fail panel is still hidden; by 3.1 s the ad and the panel have
		// appeared.
		Do("health Characters[0] 0", "wait 2.8");
		Assert.False(Shown("FailPanel"));
		Take();
		Do("wait 0.3");
		string ads = Take();
		Assert.Contains("ad: heyzap interstitial", ads);
		Assert.EndsWith("ad: admob banner defaultBanner shown (MediumRectangle, MIDDLE_LEFT)\n", ads);
		Assert.True(Shown("FailPanel"));
	}

	[Fact]
	public void G4_WithAdsUnlockedNoAdShowsOnFailurePauseOrCompletion()
	{
		// With ADSUNLOCK at 1 no ad prints. Level7's target of 1 lets a single kill and a walk to
		// the exit complete it before the player dies.
		Saved("ADSUNLOCK=1");
		Open("Level7");
		Do("press General.PauseButton", "press General.ResumeButton", "health Enemy1 0", "move Characters[0] 0 0 60", "health Characters[0] 0", "wait 3.1");
		Assert.True(Shown("CompletePanel"));
		Assert.True(Shown("FailPanel"));
		Assert.DoesNotContain("interstitial", Printed);
		// Banner lines contain "shown", so this rules out every banner too.
		Assert.DoesNotContain("shown", Printed);
	}

	[Fact]
	public void G5_PauseResumeQuitRestartAndMainMenu()
	{
		EnterLevel(2);
		Take();
		// Pausing plays a video ad, pauses all audio and disables the player's CharacterHealth;
		// Resume reverses all three.
		Do("press General.PauseButton");
		Assert.Contains("ad: unity ads video", Take());
		Assert.True(AudioListener.pause);
		Assert.True(Shown("PausePanel"));
		Assert.False(Object("Characters[0]").GetComponent<CharacterHealth>().enabled);
		Do("press General.ResumeButton");
		Assert.False(AudioListener.pause);
		Assert.False(Shown("PausePanel"));
		Assert.True(Object("Characters[0]").GetComponent<CharacterHealth>().enabled);
		// QuitPanel is activated directly, and No closes it while the pause panel stays.
		Do("activate QuitPanel", "press General.QuitNoButton");
		Assert.False(Shown("QuitPanel"));
		Assert.True(Shown("PausePanel"));
		Do("press General.QuitYesButton");
		Assert.True(Engine.QuitRequested);
		// Restart reloads scene 2, so Enemy1's health is back to 100 after being zeroed.
		Do("health Enemy1 0", "press General.RestartButton");
		Assert.Contains("load: scene 2 Level2", Take());
		Assert.Equal(100f, Object("Enemy1").GetComponent<CharacterHealth>().Health);
		Do("press General.MainMenuButton");
		// The level's main-menu button goes to scene 16, the loading scene, and sets
		// MainMenu.MenuBool.
		Assert.Equal(16, Application.loadedLevel);
		Assert.True(MainMenu.MenuBool);
	}

	/// <summary>Each weapon button picks its slot, saves its choice and shows its model.</summary>
	[Theory]
	[InlineData("DesertEagle", 1, "selectedHG", 1, "HandGun[0]")]
	[InlineData("Magnum", 1, "selectedHG", 2, "HandGun[1]")]
	[InlineData("AK47", 2, "selectedAR", 1, "Rifles[0]")]
	[InlineData("M16", 2, "selectedAR", 2, "Rifles[1]")]
	[InlineData("SC17", 2, "selectedAR", 3, "Rifles[2]")]
	[InlineData("ShotGun1", 3, "selectedSG", 1, "ShotGuns[0]")]
	[InlineData("ShotGun2", 3, "selectedSG", 2, "ShotGuns[1]")]
	[InlineData("SMG1", 4, "selectedSMG", 1, "SMGs[0]")]
	[InlineData("SMG2", 4, "selectedSMG", 2, "SMGs[1]")]
	[InlineData("Scope1", 5, "selectedSCOPE", 1, "Snipers[0]")]
	[InlineData("Scope2", 5, "selectedSCOPE", 2, "Snipers[1]")]
	public void G6_TheWeaponPanelPicksEachWeapon(string weapon, int slot, string key, int choice, string model)
	{
		// Slots run 1 to 5 (handgun, rifle, shotgun, SMG, sniper). The saved choice is 1-based,
		// and the model index is that choice minus one.
		Open("Level5");
		Do("press General.Weapon_Switch");
		Assert.True(Shown("Weapon_Panel"));
		Do("press General." + weapon);
		Assert.Equal(slot, Object("Characters[0]").GetComponent<CharacterMotor>().CurrentWeapon);
		Assert.Equal(choice, PlayerPrefs.GetInt(key));
		Assert.True(Shown("Characters[0]." + model));
		MeshRenderer renderer = Object("Characters[0]." + model).GetComponent<MeshRenderer>();
		// A model may have no MeshRenderer; if it has one, it must be enabled.
		Assert.True(renderer == null || renderer.enabled);
		Do("press General.ColseGUnPanel");
		Assert.False(Shown("Weapon_Panel"));
	}

	[Fact]
	public void G7_TheScopeShowsWhileFire2IsHeldWithTheSniperSlotOnly()
	{
		Open("Level8");
		Do("button Fire2 on");
		// Holding Fire2 shows no scope until Scope2 switches to the sniper slot while the button
		// is still held.
		Assert.False(Shown("Scope_Panel"));
		Do("press General.Scope2");
		Assert.True(Shown("Scope_Panel"));
		// The scope swaps cameras: the main one turns off and ScopeCamera turns on.
		Assert.False(Object("MainCamera").GetComponent<Camera>().enabled);
		Assert.True(Object("ScopeCamera").GetComponent<Camera>().enabled);
		Do("button Fire2 off");
		Assert.False(Shown("Scope_Panel"));
		Assert.True(Object("MainCamera").GetComponent<Camera>().enabled);
		Assert.False(Object("ScopeCamera").GetComponent<Camera>().enabled);
	}

	[Fact]
	public void G8_TheHealthBarFollowsThePlayerAndTheCameraStopsUnderAnOverlay()
	{
		Open("Level6");
		Do("health Characters[0] 40");
		// Setting health to 40 fills the bar to 0.4, checked to three decimals.
		Assert.Equal(0.4f, Fill("Health"), 3);
		Assert.True(Object("MainCamera").GetComponent<ThirdPersonCamera>().enabled);
		Do("press General.Weapon_Switch");
		// Opening the weapon panel disables the third-person camera, and closing the panel
		// re-enables it.
		Assert.False(Object("MainCamera").GetComponent<ThirdPersonCamera>().enabled);
		Do("press General.ColseGUnPanel");
		Assert.True(Object("MainCamera").GetComponent<ThirdPersonCamera>().enabled);
	}
}
