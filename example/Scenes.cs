/*
 * Builds the build list that Engine loads scenes from by index. Install registers one build action
 * per scene, once. Each action runs inside Engine.Load while the engine marks the scene as
 * building: it creates the scene's objects, points the game components' public fields at new
 * objects through Fill, and hides what starts unseen. During the build, SetActive only marks an
 * object inactive, so only objects left active are woken afterwards. A hidden object gets Awake
 * first when something activates it.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using CoverShooter;

/// <summary>
/// The build list and what each scene holds, as the editor's scenes would have it: the game's
/// components, each inspector field pointing at an object named after it, overlays hidden.
/// </summary>
public static class Scenes
{
	/// <summary>The score target of each level in General.Update, so the number of its enemies.</summary>
	static readonly int[] targets = { 0, 5, 5, 3, 4, 3, 4, 1, 3, 6, 3, 5, 4, 5, 10, 7 };

	public static void Install()
	{
		// Engine.Open does not clear the list, so without this return a second start would append
		// all 22 scenes again.
		if (Engine.Scenes.Count > 0)
			return;
		Add("MainMenu", MainMenuScene);
		for (int i = 1; i <= 15; i++)
		{
			// Each lambda needs its own copy, because they all share the loop's i, which ends at
			// 16; without it every level would build Level(16) and index past targets.
			int level = i;
			// Level 1 carries a second name, so SceneIndex finds index 1 by "Level1" or "Game",
			// while Look and the load line print only "Level1".
			Add(level == 1 ? "Level1 Game" : "Level" + level, () => Level(level));
		}
		// After the menu and the 15 levels, these take indexes 16 (Loading) to 21
		// (WeaponSelection), in this order.
		Add("Loading", LoadingScene);
		Add("WeaponsSelection", WeaponsSelectionScene);
		Add("InApp", InAppScene);
		Add("Intro", IntroScene);
		Add("Tutorial", TutorialScene);
		Add("WeaponSelection", WeaponSelectionScene);
	}

	static void Add(string names, Action build)
	{
		Engine.Scenes.Add(new System.Collections.Generic.KeyValuePair<string, Action>(names, build));
	}

	static T New<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject[] Row(string name, int length)
	{
		return Enumerable.Range(0, length).Select(i => new GameObject(name + "[" + i + "]")).ToArray();
	}

	static void Hide(params GameObject[] objects)
	{
		foreach (GameObject g in objects)
			g.SetActive(false);
	}

	/// <summary>
	/// Points each empty inspector field (but those skipped) at a new object named after it, carrying
	/// the component that the field's type names; arrays get length entries.
	/// </summary>
	static void Fill(Component c, int length = 0, string prefix = "", params string[] skip)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			// A field set before Fill keeps its value, which is how scenes give an array another
			// length or point a field at an existing object. Fields whose type, or element type,
			// is neither GameObject nor a Component, such as numbers or sprites, are left alone.
			if (f.GetValue(c) != null || skip.Contains(f.Name) || (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)))
				continue;
			if (!f.FieldType.IsArray)
			{
				f.SetValue(c, Make(prefix + f.Name, type));
				continue;
			}
			// With the default length 0 an array field becomes empty rather than staying null.
			Array row = Array.CreateInstance(type, length);
			for (int i = 0; i < length; i++)
				row.SetValue(Make(prefix + f.Name + "[" + i + "]", type), i);
			f.SetValue(c, row);
		}
	}

	static object Make(string name, Type type)
	{
		GameObject g = new GameObject(name);
		// A GameObject field gets the bare object, and a component field gets a same-named object
		// carrying that component. For example, the Image field lvlCompletingImage becomes object
		// "lvlCompletingImage" with an Image, so its object is reached through .gameObject.
		return type == typeof(GameObject) ? (object)g : g.AddComponent(type);
	}

	static void MainMenuScene()
	{
		MainMenu menu = New<MainMenu>("MainMenu");
		// Array fields of the menu get five entries each, and those of the daily bonus below get
		// seven.
		Fill(menu, 5);
		menu.cameraa.AddComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
		Hide(menu.LevelSUI, menu.CharactersUI, menu.SettingsUI, menu.QuitUI, menu.InsufficentCash);
		Hide(menu.Characters);
		Hide(menu.CharacterNextButton, menu.CharacterPreviousButton, menu.BuyCharacterButton, menu.SelectCharacterbutton);
		DailyBonus bonus = New<DailyBonus>("DailyBonus");
		Fill(bonus, 7);
		Hide(bonus.bonusPanel);
		Hide(bonus.text);
		New<Share>("Share");
		New<DontDestroyOnLoad>("MenuMusic");
		// The preview model faces the camera, tilted a little.
		New<SwipeManager>("CharacterPreview").transform.eulerAngles = new Vector3(10, 180, 0);
	}

	static void Level(int level)
	{
		General general = New<General>("General");
		GameObject scope = new GameObject("Scope_Panel");
		// Characters is set before Fill so that it keeps five entries; Fill, called with length 0,
		// would have made it empty.
		general.Characters = Row("Characters", 5);
		foreach (GameObject c in general.Characters)
		{
			c.AddComponent<CharacterMotor>();
			c.AddComponent<CharacterHealth>();
			Player_Attributes p = c.AddComponent<Player_Attributes>();
			p.Player = c;
			// Rifles gets three entries here, and Fill then gives the other weapon arrays two and
			// skips this one.
			p.Rifles = Row(c.name + ".Rifles", 3);
			// The prefix keeps each character's objects apart by name, e.g.
			// "Characters[2].HandGun[1]". Player was set above, so Fill leaves it pointing at the
			// character itself.
			Fill(p, 2, c.name + ".");
			Hide(p.HandGun[0]);
			Hide(p.Rifles);
			Hide(p.ShotGuns);
			Hide(p.SMGs);
			Hide(p.Snipers);
			p.HandGun[1].AddComponent<MeshRenderer>().enabled = false;
			// All five characters share the one scope panel object.
			c.AddComponent<Sniper_Script>().Scope_Panel = scope;
		}
		// Only Characters[0] stays active, and it is the one given to Player.
		Hide(general.Characters.Skip(1).ToArray());
		general.Player = general.Characters[0];
		// Levels 3, 8, 9 and 14 have no exit. There, Fill skips Destination and LevelEffect, which
		// stay null, so the tags and the position (0, 0, 60) are set only in the other eleven
		// levels.
		bool exit = level != 3 && level != 8 && level != 9 && level != 14;
		Fill(general, 0, "", exit ? new string[0] : new[] { "Destination", "LevelEffect" });
		if (exit)
		{
			general.Destination.tag = "end";
			general.LevelEffect.tag = "eff";
			general.Destination.transform.position = general.LevelEffect.transform.position = new Vector3(0, 0, 60);
		}
		general.MainCamera.tag = "MainCamera";
		general.MainCamera.AddComponent<Camera>();
		general.MainCamera.AddComponent<ThirdPersonCamera>();
		general.MiniMap.AddComponent<MapCanvasController>();
		// The Image fill defaults to 1, so the completing bar is emptied here.
		general.lvlCompletingImage.fillAmount = 0;
		Hide(general.PausePanel, general.FailPanel, general.CompletePanel, general.QuitPanel, general.Weapon_Panel, general.lvlCompletingImage.gameObject, scope);
		Hide(general.gun1, general.gun2, general.gun3, general.gun4, general.gun5, general.gun6, general.gun7, general.gun8, general.gun9, general.gun10, general.gun11);
		GameObject scopeCamera = new GameObject("ScopeCamera");
		scopeCamera.tag = "ScopeCamera";
		scopeCamera.AddComponent<Camera>().enabled = false;
		// One enemy per point of the level's score target, 10 units apart on x at z 30. Level 1
		// has targets[1] = 5 enemies at x 10 to 50, and level 14 has ten, out to x 100.
		for (int i = 1; i <= targets[level]; i++)
		{
			GameObject enemy = new GameObject("Enemy" + i);
			enemy.transform.position = new Vector3(10 * i, 0, 30);
			enemy.AddComponent<CharacterHealth>();
			enemy.AddComponent<Scoring>();
		}
		// Each frame the zone sends OnTriggerStay to active objects within 2 units of (-60, 0, 0).
		// Nothing built here starts that close, so an object reaches it only by being moved there,
		// as by the host's move command.
		Collider zone = New<Collider>("CompleteZone");
		zone.gameObject.tag = "Complete";
		zone.isTrigger = true;
		zone.radius = 2;
		zone.transform.position = new Vector3(-60, 0, 0);
		DestroyAfterTime effect = New<DestroyAfterTime>("Effect");
		effect.time = 1;
		Hide(effect.gameObject);
	}

	static void LoadingScene()
	{
		Loading loading = New<Loading>("Loading");
		objectives briefing = New<objectives>("objectivelevel");
		// The briefing object is assigned before Fill, so the loader keeps it rather than getting
		// a new object, and hiding the field hides the briefing.
		loading.objectivelevel = briefing.gameObject;
		Hide(loading.objectivelevel);
		Fill(briefing);
		// loadingpanel is skipped and stays null. buttonsound gets the AudioSource below, whose
		// Play prints "sound: buttonsound".
		Fill(loading, 0, "", "loadingpanel");
		loading.buttonsound.AddComponent<AudioSource>();
	}

	static void WeaponsSelectionScene()
	{
		Weapons_Selection shop = New<Weapons_Selection>("Weapons_Selection");
		shop.AssaultRifles = Row("AssaultRifles", 3);
		Fill(shop, 2);
		Hide(shop.SettingsPanel, shop.AssaultRiflesPanel, shop.ShotGunsPanel, shop.SubMachineGunsPanel, shop.SnipersPanel, shop.InsufficentPanel, shop.PlayButton);
		// The five gun arrays hold 2 + 3 + 2 + 2 + 2 = 11 guns. Each gets a Gun_Rotation and
		// starts hidden, so its Awake waits until it is shown.
		foreach (GameObject gun in shop.HandGuns.Concat(shop.AssaultRifles).Concat(shop.ShotGuns).Concat(shop.SubMachineGuns).Concat(shop.Snipers))
		{
			gun.AddComponent<Gun_Rotation>();
			Hide(gun);
		}
		Hide(shop.DeserteageFG, shop.MagnumFG, shop.AkFG, shop.M16FG, shop.SVCFG, shop.Shot1FG, shop.Shot2FG, shop.SUb1FG, shop.SUB2FG, shop.Sniper1FG, shop.Sniper2FG);
	}

	static void InAppScene()
	{
		New<InApp_Scene>("InApp_Scene");
		IAP iap = New<IAP>("IAP");
		iap.delayTime = 3;
		// The sprites are made by hand because Fill makes only GameObjects and components. The
		// left and right ads then show ad1 and ad2.
		iap.ads = Enumerable.Range(1, 3).Select(i => new Sprite { name = "ad" + i }).ToArray();
		Fill(iap);
		iap.leftAd.AddComponent<Image>().sprite = iap.ads[0];
		iap.rightAd.AddComponent<Image>().sprite = iap.ads[1];
	}

	static void IntroScene()
	{
		HeliMove heli = New<HeliMove>("Helicopter");
		Fill(heli);
		heli.Point.transform.position = new Vector3(0, 20, 60);
		// The missile's lookatscript points at the helicopter's own object. The missile starts
		// hidden at (40, 0, 40), so its Awake runs only once it is shown.
		heli.Missile.AddComponent<lookatscript>().HeliBody = heli.gameObject;
		heli.Missile.transform.position = new Vector3(40, 0, 40);
		Hide(heli.Missile);
		New<ChotaPaar>("Rotor");
	}

	static void TutorialScene()
	{
		TutorialManager tutorial = New<TutorialManager>("TutorialManager");
		Fill(tutorial);
		Hide(tutorial.joystickPanel, tutorial.firePanel, tutorial.reloadPanel, tutorial.grenadePanel, tutorial.finalPanel, tutorial.joystick, tutorial.fire, tutorial.reload, tutorial.grenade);
		// Fill gives the controller an object named buttonSound with an AudioSource, so a click
		// prints "sound: buttonSound".
		Fill(New<MusicController>("MusicController"));
	}

	static void WeaponSelectionScene()
	{
		WeaponSelectionManager shop = New<WeaponSelectionManager>("weaponSelectionPanel");
		// Set before Fill, so the panel is the manager's own object and not a new one.
		shop.weaponSelectionPanel = shop.gameObject;
		// Every array field of the manager gets 18 entries.
		Fill(shop, 18);
		Hide(shop.levelPanel, shop.storePanel, shop.alertPanel, shop.loadingPanel, shop.assualtPanel, shop.sniperPanel, shop.comingSoonPanel);
		Hide(shop.weapons);
		Hide(shop.specs);
		Fill(New<MusicController>("MusicController"));
	}
}
