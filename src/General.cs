/*
 * Runs one level scene: Awake activates the saved character and points the camera and minimap at
 * it, Start hides the exit, resets shared state, enables unlocked guns and shows a banner, and
 * Update checks a per-scene score target each frame. A level ends either on score alone or when
 * the player reaches the exit that the target reveals. Completion or failure then waits out a
 * shared 3-second timer before showing an ad and the result panel, and completion also saves
 * progress and money. The public methods are UI button handlers for pausing, scene changes and
 * weapon choice. The static flags and score outlive scene loads, so Start clears them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using CoverShooter;
using UnityEngine.UI;
using StartApp;
using admob;
using Heyzap;
using TouchControlsKit;


public class General : MonoBehaviour
{
	//**********_______________Level_Scripts________________**********//
	
	public static bool complete;
	/// <summary>
	/// Read every frame by Update to start the fail sequence. Nothing in this class sets it true,
	/// and it is static, so Start must reset it on each load.
	/// </summary>
	public static bool fail;
	/// <summary>
	/// Raised by NextButton just before scene 0 loads; being static, the flag is still set in the
	/// next scene.
	/// </summary>
	public static bool nextBool;
	/// <summary>
	/// Keeps the end-of-level interstitial to once per scene load, because the timer branches run
	/// again on every frame after the countdown ends.
	/// </summary>
	bool ad;
	/// <summary>
	/// One countdown serves both the completion delay and the fail delay; Start sets it to 3
	/// seconds.
	/// </summary>
	float timer;
	/// <summary>
	/// Guards the 250-coin reward so the completion branch, which repeats every frame, adds it only
	/// once.
	/// </summary>
	bool money;
	
	
	
	
	//**********_______________Characters Array_________________**********//
	
	public GameObject Player, MainCamera, PausePanel, FailPanel, CompletePanel, QuitPanel, MiniMap, Weapon_Panel;
	/// <summary>
	/// Indexed by selectedCharacter minus one in Awake, so it needs at least five entries.
	/// </summary>
	public GameObject [] Characters;
	public Image lvlCompletingImage, Health;
	public Text CompletingText;
	/// <summary>
	/// Compared with the current scene's target in Update; it is static, so Start zeros it on every
	/// load, restarts included.
	/// </summary>
	public static int score;
	
	//**********_________________Weapon_Array_____________________**********//
	
	public GameObject gun1, gun2, gun3, gun4, gun5, gun6, gun7, gun8, gun9, gun10, gun11;
	
	//**********_________________Destination_Array____________________**********//
	
	public GameObject Destination, LevelEffect;
	
	/// <summary>
	/// Runs before Start and Update, so Player, the camera target and the minimap transform are set
	/// before they are used. A saved selectedCharacter of 3 activates Characters[2] and hides the
	/// other four; a value outside 1 to 5 matches no branch, leaving the array and Player as set in
	/// the inspector.
	/// </summary>
	void Awake ()
	{
		if (PlayerPrefs.GetInt ("selectedCharacter") == 1) {
			
			Characters [0].SetActive (true);
			Characters [1].SetActive (false);
			Characters [2].SetActive (false);
			Characters [3].SetActive (false);	
			Characters [4].SetActive (false);
			MainCamera.GetComponent<ThirdPersonCamera> ().Target = Characters [0].transform.GetComponent<CharacterMotor> ();
			MiniMap.GetComponent<MapCanvasController> ().playerTransform = Characters [0].transform;
			Player = Characters [0];
		}
		
		if (PlayerPrefs.GetInt ("selectedCharacter") == 2) {
			
			Characters [1].SetActive (true);
			Characters [0].SetActive (false);
			Characters [2].SetActive (false);
			Characters [3].SetActive (false);
			Characters [4].SetActive (false);
			MainCamera.GetComponent<ThirdPersonCamera> ().Target = Characters [1].transform.GetComponent<CharacterMotor> ();
			MiniMap.GetComponent<MapCanvasController> ().playerTransform = Characters [1].transform;
			Player = Characters [1];
		}
		if (PlayerPrefs.GetInt ("selectedCharacter") == 3) {
			
			Characters [2].SetActive (true);
			Characters [1].SetActive (false);
			Characters [0].SetActive (false);
			Characters [3].SetActive (false);
			Characters [4].SetActive (false);
			MainCamera.GetComponent<ThirdPersonCamera> ().Target = Characters [2].transform.GetComponent<CharacterMotor> ();
			MiniMap.GetComponent<MapCanvasController> ().playerTransform = Characters [2].transform;
			Player = Characters [2];
		}
		if (PlayerPrefs.GetInt ("selectedCharacter") == 4) {
			
			Characters [3].SetActive (true);
			Characters [1].SetActive (false);
			Characters [2].SetActive (false);
			Characters [0].SetActive (false);
			Characters [4].SetActive (false);
			MainCamera.GetComponent<ThirdPersonCamera> ().Target = Characters [3].transform.GetComponent<CharacterMotor> ();
			MiniMap.GetComponent<MapCanvasController> ().playerTransform = Characters [3].transform;
			Player = Characters [3];
		}
		if (PlayerPrefs.GetInt ("selectedCharacter") == 5) {
			
			Characters [4].SetActive (true);
			Characters [1].SetActive (false);
			Characters [2].SetActive (false);
			Characters [3].SetActive (false);
			Characters [0].SetActive (false);
			MainCamera.GetComponent<ThirdPersonCamera> ().Target = Characters [4].transform.GetComponent<CharacterMotor> ();
			MiniMap.GetComponent<MapCanvasController> ().playerTransform = Characters [4].transform;
			Player = Characters [4];
		}
		
		
	}
	
	// Use this for initialization
	
	void Start ()
	{
		
		// Scenes 3, 8, 9 and 14 finish on score alone and have no exit, so the tag lookups here
		// and the distance check in Update are skipped there.
		if (Application.loadedLevel != 3 && Application.loadedLevel != 8 && Application.loadedLevel != 9 && Application.loadedLevel != 14) 
		{
			// Looked up before being deactivated because tag lookup returns only active objects;
			// they must be active in the scene as loaded.
			Destination = GameObject.FindGameObjectWithTag ("end");
			LevelEffect = GameObject.FindGameObjectWithTag ("eff");
			Destination.SetActive (false);
			LevelEffect.SetActive (false);
		}
		
		
		// PauseButton sets this true and a scene load does not reset it, so without this line a
		// restart from the pause panel would stay muted.
		AudioListener.pause = false;

		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().removeNativeBanner("loading");
		Admob.Instance().removeNativeBanner("panel");
		
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
		
		// Time.timeScale and the static fields keep their values across scene loads, so they are
		// reset here; timer sets the 3-second delay before a result panel.
		score = 0;
		Time.timeScale = 1.0f;
		timer = 3.0f;
		ad = false;
		
		nextBool = false;
		
		money = false;
		
		complete = false;
		fail = false;
		// gun1 is always on; each other gun turns on only when its PlayerPrefs key equals 1, so
		// AR1 = 1 enables gun3. No gun is turned off here, so one left active in the scene stays
		// usable whatever its key holds.
		gun1.SetActive (true);
		
		if (PlayerPrefs.GetInt ("HG2") == 1)
		{
			gun2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("AR1") == 1)
		{
			gun3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("AR2") == 1)
		{
			gun4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("AR3") == 1)
		{
			gun5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SG1") == 1)
		{
			gun6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SG2") == 1)
		{
			gun7.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("SMG1") == 1)
		{
			gun8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SMG2") == 1)
		{
			gun9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SCOPE1") == 1)
		{
			gun10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SCOPE2") == 1)
		{
			gun11.SetActive (true);
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{         
			
		}
		
		if (Application.loadedLevel != 3 && Application.loadedLevel != 8 && Application.loadedLevel != 9 && Application.loadedLevel != 14) 
		{
			
			// Needs Destination, so it runs only in scenes where Start found one. Reaching within
			// 3 units of the exit completes the level once the score target has shown it.
			float dist_returned = Vector3.Distance (Destination.transform.position, Player.transform.position);
			
			if (dist_returned <= 3 && Destination.activeInHierarchy)
			{
				complete = true;
			}
		}
		
		
		
		// Camera control is off while any overlay panel is open, and comes back on the first frame
		// none is.
		if (PausePanel.activeInHierarchy || CompletePanel.activeInHierarchy || FailPanel.activeInHierarchy || QuitPanel.activeInHierarchy || Weapon_Panel.activeInHierarchy) 
		{
			MainCamera.GetComponent<ThirdPersonCamera> ().enabled = false;
		} 
			
		
		else
		{
			MainCamera.GetComponent<ThirdPersonCamera> ().enabled = true;
		}
		
		
		// Maps health onto the bar's 0 to 1 fill, so a Health of 75 fills three quarters of it.
		Health.fillAmount = (Player.GetComponent<CharacterHealth> ().Health / 100);
		
		// Each scene index sets its objective text and score target. In exit scenes, reaching the
		// target reveals Destination and LevelEffect, and nothing here hides them again, so the
		// exit stays open for the rest of the scene. Scene 7, for instance, opens it after a
		// single point.
		if (Application.loadedLevel == 1) 
		{
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			
			if (score >= 5) {
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			} 
		}
			
		if (Application.loadedLevel == 2) {
			CompletingText.text = "DISABLING ALARM !!!";
			if (score >= 5) {
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 3) {
			if (score >= 3) {
				complete = true;
				CompletingText.text = "CONTACTING HEADQUATERS !!!";
			}
		}
		if (Application.loadedLevel == 4) {
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			if (score >= 4) {
				
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 5) {
			
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			
			if (score >= 3) {
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 6) {
			CompletingText.text = "DISABLING ALARM !!!";
			if (score >= 4) {
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 7) {
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			if (score >= 1) {
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 8) {
			if (score >= 3) {
				complete = true;
				CompletingText.text = "CONTACTING HEADQUATERS !!!";
			}
		}
		if (Application.loadedLevel == 9) {
			if (score >= 6) {
				complete = true;
				CompletingText.text = "CONTACTING HEADQUATERS !!!";
			}
		}
		if (Application.loadedLevel == 10) {
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			if (score >= 3) {
				
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 11) {
			CompletingText.text = "DISABLING ALARM !!!";
			if (score >= 5) {
				
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 12) {
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			if (score >= 4) {
				
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		if (Application.loadedLevel == 13) {
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			if (score >= 5) {
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		// The highest target in the chain: ten points finish scene 14 with no exit.
		if (Application.loadedLevel == 14) {
			if (score >= 10) {
				complete = true;
				CompletingText.text = "CONTACTING HEADQUATERS !!!";
			}
		}
		if (Application.loadedLevel == 15) {
			CompletingText.text = "CONTACTING HEADQUATERS !!!";
			if (score >= 7) {
				
				Destination.SetActive (true);
				LevelEffect.SetActive (true);
			}
		}
		
		// complete is never cleared within the scene, so this block runs every frame. The fill
		// image grows during the countdown; afterwards the ad, unlock and panel steps repeat each
		// frame, and the ad and money flags keep their one-time parts to once.
		if (complete == true) 
		{
			if (timer > 0) 
			{
				
				lvlCompletingImage.gameObject.SetActive (true);         
				timer -= Time.deltaTime;
				// Fill rises by 3 per second, so the image is full after about a third of a second
				// while the timer still runs its full 3 seconds.
				lvlCompletingImage.fillAmount += Time.deltaTime * 3;
			}
			
			if (timer <= 0)
			{	
				if (ad == false)
				{
					Admob.Instance().removeBanner("defaultBanner");
				}
				// Networks are tried in a fixed order: Unity Ads, Vungle, the AdMob interstitial,
				// then StartApp, which is called without a readiness check. Whichever one runs
				// also swaps in a medium rectangle banner.
				if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && ad == false) 
				{
					if (Advertisement.IsReady ())
					{
						Advertisement.Show ();
						Admob.Instance().removeBanner("defaultBanner");
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
						ad = true;
					} 
					else if (Vungle.isAdvertAvailable ("DEFAULT42849"))
					{
						Vungle.playAd ("DEFAULT42849");
						Vungle.loadAd ("DEFAULT42849");
						Admob.Instance().removeBanner("defaultBanner");
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
						ad = true;
					}
					else if (Admob.Instance().isInterstitialReady ())
					{
						Admob.Instance().showInterstitial();
						Admob.Instance().loadInterstitial();
						Admob.Instance().removeBanner("defaultBanner");
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
						ad = true; 
					}
				    else  
					{
						StartAppWrapper.showAd ();
						StartAppWrapper.loadAd ();
						Admob.Instance().removeBanner("defaultBanner");
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
						ad = true;
					}
				}
				
				// These steps repeat on every frame after the countdown, but each pass writes the
				// same unlock key and opens the same panel.
				LevesPrefsFunction ();
				CompletePanel.SetActive (true);
				
				if (money == false)
				{
					// Adds 250 to the saved total once per scene load, so 1000 becomes 1250.
					PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 250);
					money = true;	
				}	
			}
		}
		
		// Same 3-second delay as completion but with no fill image and no reward; the network
		// order here is Heyzap, then Vungle, then StartApp.
		if (fail == true)
		{
			
			if (timer > 0)
			{
				timer -= Time.deltaTime;
			}
			
			if (timer <= 0)
			{	
				if (ad == false)
				{
					Admob.Instance().removeBanner("defaultBanner");
				}
				if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
				{
					if (ad == false)
					{
						if (HZInterstitialAd.IsAvailable ()) 
						{
							HZInterstitialAd.Show ();
							HZInterstitialAd.Fetch ();
							Admob.Instance().removeBanner("defaultBanner");
							Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
							ad = true;
						}
		
						else if (Vungle.isAdvertAvailable ("DEFAULT42849")) 
						{
							Vungle.playAd ("DEFAULT42849");
							Vungle.loadAd ("DEFAULT42849");
							Admob.Instance().removeBanner("defaultBanner");
							Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
							ad = true;
						}
						else 
						{
							StartAppWrapper.showAd ();
							StartAppWrapper.loadAd ();
							Admob.Instance().removeBanner("defaultBanner");
							Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
							ad = true;
						}
					}
				}
				
				FailPanel.SetActive (true);
			}
		}
	}
	
	/// <summary>
	/// No ad flag is kept here, so every pause tries an interstitial for players without ADSUNLOCK.
	/// Game time is not stopped: the pause consists of the open panel, which makes Update disable
	/// the camera, plus muted audio and the player's CharacterHealth component turned off.
	/// </summary>
	public void PauseButton ()
	{
		
		
		Admob.Instance().removeBanner("defaultBanner");
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			if (Advertisement.IsReady ())
			{
				Advertisement.Show ();
				Admob.Instance().removeBanner("defaultBanner");
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
				
			} 
			else if (Vungle.isAdvertAvailable ("DEFAULT42849"))
			{
				Vungle.playAd ("DEFAULT42849");
				Vungle.loadAd ("DEFAULT42849");
				Admob.Instance().removeBanner("defaultBanner");
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
			}
			else if (Admob.Instance().isInterstitialReady ())
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
				Admob.Instance().removeBanner("defaultBanner");
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
				
			}
			else  
			{
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				Admob.Instance().removeBanner("defaultBanner");
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
			}
		}
		
		
		
		
		AudioListener.pause = true;
		
		Player.GetComponent<CharacterHealth> ().enabled = false;
		PausePanel.SetActive (true);
	}
	
	/// <summary>
	/// Undoes PauseButton's audio mute and health-component switch, and removes the medium
	/// rectangle banner that PauseButton showed.
	/// </summary>
	public void ResumeButton ()
	{
		AudioListener.pause = false;
		
		Admob.Instance().removeBanner("defaultBanner");
		
		
		Player.GetComponent<CharacterHealth> ().enabled = true;
		PausePanel.SetActive (false);
	}
	
	/// <summary>
	/// Reloads the current scene index; Start then resets score, flags, timer and time scale.
	/// </summary>
	public void RestartButton ()
	{
		
		Admob.Instance().removeBanner("defaultBanner");
		
		Application.LoadLevel (Application.loadedLevel);		
	}
	
	/// <summary>
	/// MenuBool and levelToLoad are static on MainMenu, so both are still set when scene 16 loads.
	/// </summary>
	public void MainMenuButton ()
	{
		
		Admob.Instance().removeBanner("defaultBanner");
		
		MainMenu.MenuBool = true;
		MainMenu.levelToLoad = 0;	
		Application.LoadLevel (16);
	}
	
	public void NextButton ()
	{
		
		Admob.Instance().removeBanner("defaultBanner");
		
		nextBool = true;

		Application.LoadLevel (0);
		
	}
	
	/// <summary>
	/// Finishing scene n writes Level(n+1) = 1, so scene 6 writes Level7. Scene 15 has no branch
	/// and unlocks nothing.
	/// </summary>
	public void LevesPrefsFunction ()
	{
		if (Application.loadedLevel == 1) 
		{
			PlayerPrefs.SetInt("Level2", 1);
		}
		
		if (Application.loadedLevel == 2) 
		{
			PlayerPrefs.SetInt("Level3", 1);
		}
		
		if (Application.loadedLevel == 3) 
		{
			PlayerPrefs.SetInt("Level4", 1);
		}  
		
		if (Application.loadedLevel == 4) 
		{
			PlayerPrefs.SetInt("Level5", 1);
		}
		if (Application.loadedLevel == 5) 
		{
			PlayerPrefs.SetInt("Level6", 1);
		}
		if (Application.loadedLevel == 6) 
		{
			PlayerPrefs.SetInt("Level7", 1);
		}
		if (Application.loadedLevel == 7) 
		{
			PlayerPrefs.SetInt("Level8", 1);
		}
		if (Application.loadedLevel == 8) 
		{
			PlayerPrefs.SetInt("Level9", 1);
		}
		if (Application.loadedLevel == 9) 
		{
			PlayerPrefs.SetInt("Level10", 1);
		}
		if (Application.loadedLevel == 10) 
		{
			PlayerPrefs.SetInt("Level11", 1);
		}
		if (Application.loadedLevel == 11) 
		{
			PlayerPrefs.SetInt("Level12", 1);
		}
		if (Application.loadedLevel == 12) 
		{
			PlayerPrefs.SetInt("Level13", 1);
		}
		if (Application.loadedLevel == 13) 
		{
			PlayerPrefs.SetInt("Level14", 1);
		}
		if (Application.loadedLevel == 14) 
		{
			PlayerPrefs.SetInt("Level15", 1);
		}
		
	}
	
	
	public void QuitYesButton ()
	{	
		
		
		Application.Quit ();
	}
	
	public void QuitNoButton ()
	{
		QuitPanel.SetActive (fail);
		PausePanel.SetActive (true);
	}
	
	/// <summary>
	/// While this panel is open, Update's panel check keeps the camera disabled until ColseGUnPanel
	/// closes it.
	/// </summary>
	public void Weapon_Switch ()
	{
		Weapon_Panel.SetActive (true);
	}
	
	/// <summary>
	/// Each weapon handler sets the motor's CurrentWeapon slot and saves which variant fills it.
	/// Slot 1 holds DesertEagle and Magnum (selectedHG 1 or 2), slot 2 holds AK47, M16 and SC17
	/// (selectedAR 1 to 3), slot 3 the shotguns, slot 4 the SMGs and slot 5 the scopes.
	/// </summary>
	public void DesertEagle ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 1;  
		PlayerPrefs.SetInt ("selectedHG", 1);
	}
	public void AK47 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 2;  
		PlayerPrefs.SetInt ("selectedAR", 1);
	}
	public void Magnum ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 1;  
		PlayerPrefs.SetInt ("selectedHG", 2);
	}
	public void M16 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 2;  
		PlayerPrefs.SetInt ("selectedAR", 2);
	}
	public void SC17 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 2;  
		PlayerPrefs.SetInt ("selectedAR", 3);
	}
	public void ShotGun1 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 3;  
		PlayerPrefs.SetInt ("selectedSG", 1);
	}
	public void ShotGun2 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 3;  
		PlayerPrefs.SetInt ("selectedSG", 2);
	}
	
	public void SMG1 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 4;  
		PlayerPrefs.SetInt ("selectedSMG", 1);	
	}
	public void SMG2 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 4;  
		PlayerPrefs.SetInt ("selectedSMG", 2);	
	}
	public void Scope1 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 5;  
		PlayerPrefs.SetInt ("selectedSCOPE", 1);	
	}
	public void Scope2 ()
	{
		Player.GetComponent<CharacterMotor> ().CurrentWeapon = 5;  
		PlayerPrefs.SetInt ("selectedSCOPE", 2);	
	}
	
	public void ColseGUnPanel ()
	{
		Weapon_Panel.SetActive (false);
	}
}
