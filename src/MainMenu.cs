/*
 * Runs the main menu scene: it opens the menu panels, pages through three level-select screens and
 * five characters, and shows or hides locks and buy/select buttons from saved PlayerPrefs flags.
 * Start resets the menu state, starts the ad SDKs and applies the saved unlocks once; Update then
 * redraws the level page and character card every frame from levelInt and charactersInt. The
 * button handlers only change those two counters, the panel flags or PlayerPrefs, and Update turns
 * the change into what is on screen. The chosen level goes into the static levelToLoad and the
 * chosen character into the "selectedCharacter" key before another scene loads.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
using Heyzap;
using StartApp;
public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Panels that the button handlers switch on and off; Update reads CharactersUI's active state
	/// to decide whether the character card is drawn.
	/// </summary>
	public GameObject MainUI;
	public GameObject LevelSUI;
	/// <summary>
	/// The three level-select pages; Update keeps exactly one of them active, chosen by levelInt.
	/// </summary>
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject CharactersUI;
	public GameObject SettingsUI;
	public GameObject QuitUI;
	public GameObject InsufficentCash;
	public GameObject LevelNextButton;
	public GameObject LevelPreviousButton;
	public GameObject CharacterNextButton;
	public GameObject CharacterPreviousButton;
	public GameObject BuyCharacterButton;
	public GameObject SelectCharacterbutton;
	/// <summary>
	/// Update indexes this array from 0 to 4, so it needs at least five models; the model shown is
	/// Characters[charactersInt - 1].
	/// </summary>
	public GameObject[] Characters;
	public GameObject cameraa;
	/// <summary>
	/// Highlight pair for the auto-shoot toggle: the active choice is tinted white and the other
	/// grey.
	/// </summary>
	public Image AutoOnButton;
	public Image AutoOffButton;
	
	public Text Name;
	public Text Money;
	public Text Price;
	/// <summary>
	/// Stat bars for the shown character, written as Image.fillAmount values in the 0 to 1 range.
	/// </summary>
	public Image power, speed, ability, stamina;
	/// <summary>
	/// Current level page, 1 to 3.
	/// </summary>
	private int levelInt;
	/// <summary>
	/// Static, so it outlives the scene load; the level buttons set it to 1 to 15, and objectives
	/// reads it to pick the briefing.
	/// </summary>
	public static int levelToLoad;
	private bool charactersOn;
	/// <summary>
	/// Character page, 1 to 5; it is clamped in the next/previous handlers.
	/// </summary>
	private int charactersInt;
	public static bool autoShoot;
	
	
	
	/// <summary>
	/// Lock overlays for levels 2 to 15; level 1 has none because it is always playable.
	/// </summary>
	public GameObject lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,lock11,lock12,lock13,lock14,lock15;
	/// <summary>
	/// Level1Button is the only handler here that sets this to true.
	/// </summary>
	public static bool noObjectives;
	public static bool MenuBool;

	public AudioSource ButtonSound;
	/// <summary>
	/// Read every frame by Update and copied to the global listener volume, so moving the slider
	/// takes effect at once.
	/// </summary>
	public Slider volume;






	
	/// <summary>
	/// Every menu entry resets level page, character page, auto-shoot, the intro mark and volume to
	/// their defaults, so none of these survive a return to the menu.
	/// </summary>
	void Start()
	{

	
				// AudioListener.pause is global and survives a scene load, so it is cleared here
				// in case the previous scene left audio paused.
				AudioListener.pause = false;
		// Caps the menu at 15 frames per second and keeps the screen from dimming while it is
		// open.
		Application.targetFrameRate = 15;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// When General.nextBool is set, the menu opens straight onto level select instead of only
		// the main panel.
		if(General.nextBool)
		{
			LevelSUI.SetActive(true);
			
		}
		else
		{
			LevelSUI.SetActive(false);
		}

		// Time.timeScale is global too, so a scene that was paused would otherwise leave the menu
		// frozen.
		Time.timeScale=1f;
		MainUI.SetActive(true);
		levelInt=1;
		charactersInt=1;
		autoShoot=true;
		MenuBool=false;
		noObjectives=false;
		volume.value=1;
		// Starts each ad SDK and preloads an interstitial, so the back handlers can test readiness
		// later without waiting.
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().loadInterstitial();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZInterstitialAd.Fetch();
		StartAppWrapper.init();
		StartAppWrapper.loadAd ();
		// Builds the placement array from the dictionary's keys; with one entry added, the array
		// holds exactly one placement ID.
		var parameters = new Dictionary<string, bool>();
		parameters.Add("YOUR_VUNGLE_PLACEMENT_ID", false);
		var globalPlacements = new string[parameters.Keys.Count];
		parameters.Keys.CopyTo(globalPlacements, 0);
		Vungle.init("YOUR_VUNGLE_APP_ID",globalPlacements);
		Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
		// Banners are removed by name before any is shown, so none of these three stays on screen
		// when the menu starts.
		Admob.Instance().removeNativeBanner("loading");
		Admob.Instance().removeNativeBanner("panel");
		Admob.Instance().removeBanner("defaultBanner");

		// An "ADSUNLOCK" value of 1 turns off the banner and splash here, and the interstitials in
		// the back and quit handlers.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
		
			Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_LEFT,0,"defaultBanner");
			
			StartAppWrapper.showSplash();
				}
	
		// Each "LevelN" key set to 1 hides that level's lock; the matching LevelNButton checks the
		// same key before it lets the level start.
		if(PlayerPrefs.GetInt("Level2")==1)
		{
			lock2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level3")==1)
		{
			lock3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level4")==1)
		{
			lock4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level5")==1)
		{
			lock5.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level6")==1)
		{
			lock6.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level7")==1)
		{
			lock7.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level8")==1)
		{
			lock8.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level9")==1)
		{
			lock9.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level10")==1)
		{
			lock10.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level11")==1)
		{
			lock11.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level12")==1)
		{
			lock12.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level13")==1)
		{
			lock13.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level14")==1)
		{
			lock14.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level15")==1)
		{
			lock15.SetActive(false);
		}

		
	}
	
void Update()
	{
		AudioListener.volume=volume.value;
		// Money is redrawn from PlayerPrefs every frame, so a purchase in BuyCharacter shows up on
		// the next frame.
		Money.text = PlayerPrefs.GetInt("money").ToString("F0");
		if(CharactersUI.activeInHierarchy)
		{
			// Anti-aliasing on the camera is switched on only while the character screen is up,
			// and switched off at every other time.
			cameraa.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled=true;
			// Each case turns on only its own model, sets the arrows and stat bars, and shows Buy
			// or Select from the saved "characterN" flag.
			switch(charactersInt)
			{
			// Character 1 needs no purchase flag, so it always shows Select with an empty price.
			case 1:
				Characters[0].SetActive(true);
				Characters[1].SetActive(false);
				Characters[2].SetActive(false);
				Characters[3].SetActive(false);
				Characters[4].SetActive(false);
				CharacterPreviousButton.SetActive(false);
				CharacterNextButton.SetActive(true);
				SelectCharacterbutton.SetActive(true);
				BuyCharacterButton.SetActive(false);
				Name.text="DAVID";
				power.fillAmount=0.4f; speed.fillAmount=0.3f; ability.fillAmount=0.35f ; stamina.fillAmount=0.5f;
				Price.text=string.Empty;
				break;
				
			case 2:
				Characters[1].SetActive(true);
				Characters[0].SetActive(false);
				Characters[2].SetActive(false);
				Characters[3].SetActive(false);
				Characters[4].SetActive(false);
				Name.text="MIKE";
				CharacterPreviousButton.SetActive(true);
				CharacterNextButton.SetActive(true);
				power.fillAmount=0.5f; speed.fillAmount=0.6f; ability.fillAmount=0.4f ; stamina.fillAmount=0.3f;
				// A "character2" value of 1 means the purchase has been saved; any other value,
				// including a missing key, shows the Buy button.
				if(PlayerPrefs.GetInt("character2")==1)
				{
					SelectCharacterbutton.SetActive(true);
					BuyCharacterButton.SetActive(false);
					Price.text=string.Empty;
				}
				else
				{
					BuyCharacterButton.SetActive(true);
					SelectCharacterbutton.SetActive(false);
					// The shown price has to match the amount BuyCharacter checks and subtracts
					// for this slot; the same holds for cases 3 to 5.
					Price.text="250";
				}
				break;
				
			case 3:
				Characters[2].SetActive(true);
				Characters[1].SetActive(false);
				Characters[0].SetActive(false);
				Characters[3].SetActive(false);
				Characters[4].SetActive(false);
				CharacterPreviousButton.SetActive(true);
				CharacterNextButton.SetActive(true);
				Name.text="NINA";
				power.fillAmount=0.7f; speed.fillAmount=0.5f; ability.fillAmount=0.6f ; stamina.fillAmount=0.6f;
				if(PlayerPrefs.GetInt("character3")==1)
				{
					SelectCharacterbutton.SetActive(true);
					BuyCharacterButton.SetActive(false);
					Price.text=string.Empty;
				}
				else
				{
					BuyCharacterButton.SetActive(true);
					SelectCharacterbutton.SetActive(false);
					Price.text="500";
				}
				break;
				
			case 4:
				Characters[3].SetActive(true);
				Characters[1].SetActive(false);
				Characters[2].SetActive(false);
				Characters[0].SetActive(false);
				Characters[4].SetActive(false);
				CharacterPreviousButton.SetActive(true);
				CharacterNextButton.SetActive(true);
				Name.text="JOEY";
				power.fillAmount=0.7f; speed.fillAmount=0.3f; ability.fillAmount=0.8f ; stamina.fillAmount=0.7f;
				if(PlayerPrefs.GetInt("character4")==1)
				{
					SelectCharacterbutton.SetActive(true);
					BuyCharacterButton.SetActive(false);
					Price.text=string.Empty;
				}
				else
				{
					BuyCharacterButton.SetActive(true);
					SelectCharacterbutton.SetActive(false);
					Price.text="1000";
				}
				break;
				
			case 5:
				Characters[4].SetActive(true);
				Characters[1].SetActive(false);
				Characters[0].SetActive(false);
				Characters[3].SetActive(false);
				Characters[2].SetActive(false);
				CharacterPreviousButton.SetActive(true);
				// The next arrow stays visible on the last character, but
				// NextCharacterbuttonFunction refuses to go past 5, so pressing it does nothing.
				CharacterNextButton.SetActive(true);
				Name.text="SOPHIE";
				power.fillAmount=0.9f; speed.fillAmount=0.85f; ability.fillAmount=0.75f ; stamina.fillAmount=0.8f;
				if(PlayerPrefs.GetInt("character5")==1)
				{
					SelectCharacterbutton.SetActive(true);
					BuyCharacterButton.SetActive(false);
					Price.text=string.Empty;
				}
				else
				{
					BuyCharacterButton.SetActive(true);
					SelectCharacterbutton.SetActive(false);
					Price.text="1500";
				}
				break;
				
				
				
				
				
			}
		}
		else
		{cameraa.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled=false;
		}
		
		// The arrows are hidden on the first and last page, and that is what keeps levelInt within
		// 1 to 3, because the level next/previous handlers do no bounds check.
		switch(levelInt)
		{
		case 1:
			L1.SetActive(true);
			L2.SetActive(false);
			L3.SetActive(false);
			LevelPreviousButton.SetActive(false);
			LevelNextButton.SetActive(true);
			break;
			
		case 2:
			L1.SetActive(false);
			L2.SetActive(true);
			L3.SetActive(false);
			LevelPreviousButton.SetActive(true);
			LevelNextButton.SetActive(true);
			break;
			
		case 3:
			L2.SetActive(false);
			L3.SetActive(true);
			L1.SetActive(false);
			LevelNextButton.SetActive(false);
			LevelPreviousButton.SetActive(true);
			break;
		}
		
		
		if(CharactersUI.activeInHierarchy)
		{
			charactersOn=true;
		}
		else
		{
			charactersOn=false;
		}
	}
	
	public void MainPlayButton()
	{
		ButtonSound.Play();
		LevelSUI.SetActive(true);
	}
	
	public void SettingsButton()
	{
		ButtonSound.Play();
		SettingsUI.SetActive(true);
	}
	
	public void QuitButton()
	{
		// Before the quit dialog opens, players without ads unlocked see an ad from one network,
		// or from the fallback network if none is loaded; another ad is then requested from the
		// network that was used.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID")==true)
			{
				Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
				Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
			}
			else
			{
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd();
			}

		}
		ButtonSound.Play();
		QuitUI.SetActive(true);

	}
	
	public void MoreButton()
	{
		ButtonSound.Play();
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}
	
	public void RateUsButton()
	{
		ButtonSound.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	
	public void PrivacyPolicyButton()
	{
		ButtonSound.Play();
		Application.OpenURL("https://privacy.example/privacy-policy/");
	}
	
	public void LevelsBackButton()
	{
		// Shows the preloaded interstitial and queues the next one; when none is ready, the other
		// network's ad is shown instead.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			if(Admob.Instance().isInterstitialReady())
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}
			else
			{
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd();
			}

		}
		ButtonSound.Play();
		LevelSUI.SetActive(false);
	}
	
	/// <summary>
	/// No bounds check is made here; the range depends on Update hiding this button on page 3.
	/// </summary>
	public void LevelNExtButtonFunction()
	{
		ButtonSound.Play();
		levelInt=levelInt+1;
	}
	
	public void LevelPreviousButtonFunction()
	{
		ButtonSound.Play();
		levelInt=levelInt-1;
	}
	
	public void SettingsBackButton()
	{
		ButtonSound.Play();
		SettingsUI.SetActive(false);
	}
	
	public void QuitYesButton()
	{
		ButtonSound.Play();
		Application.Quit();
	}
	
	public void QuitNoButton()
	{
		ButtonSound.Play();
		QuitUI.SetActive(false);
	}
	
	/// <summary>
	/// Level 1 skips the unlock check and is the only level button that sets noObjectives.
	/// </summary>
	public void Level1Button()
	{
		Admob.Instance().removeBanner("defaultBanner");
		ButtonSound.Play();
		noObjectives=true;
		levelToLoad=1;
		CharactersUI.SetActive(true);
	}
	
	/// <summary>
	/// Levels 2 to 15 follow one pattern: the click sound always plays, but nothing else happens
	/// unless the level's saved flag is 1, and then the banner is removed and the character screen
	/// opens.
	/// </summary>
	public void Level2Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level2")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=2;
			CharactersUI.SetActive(true);
		}
	}
	
	public void Level3Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level3")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=3;
			CharactersUI.SetActive(true);
		}
	}

	public void Level4Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level4")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=4;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level5Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level5")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=5;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level6Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level6")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=6;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level7Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level7")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=7;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level8Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level8")==1)
		{Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=8;
			CharactersUI.SetActive(true);
		}
	}

	public void Level9Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level9")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=9;
			CharactersUI.SetActive(true);
		}
	}


	public void Level10Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level10")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=10;
			CharactersUI.SetActive(true);
		}
	}

	public void Level11Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level11")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=11;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level12Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level12")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=12;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level13Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level13")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=13;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level14Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level14")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=14;
			CharactersUI.SetActive(true);
		}
	}
	

	public void Level15Button()
	{
		ButtonSound.Play();
		if(PlayerPrefs.GetInt("Level15")==1)
		{
			Admob.Instance().removeBanner("defaultBanner");
			levelToLoad=15;
			CharactersUI.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Stops at 5: from 4 a press gives 5, and a further press leaves it at 5.
	/// </summary>
	public void NextCharacterbuttonFunction()
	{
		ButtonSound.Play();
		if(charactersInt<5)
			charactersInt=charactersInt+1;
	}
	
	public void PreviousCharacterbuttonFunction()
	{
		ButtonSound.Play();
		if(charactersInt>1)
			charactersInt=charactersInt-1;
	}
	
	
	
	
	
	
	/// <summary>
	/// Costs are 250, 500, 1000 and 1500 for characters 2 to 5. With 600 money on character 3, the
	/// player gets "character3" = 1 and 100 money left; with 400, only the insufficient-cash panel
	/// opens. Character 1 matches no branch, so nothing happens for it.
	/// </summary>
	public void BuyCharacter()
	{
		ButtonSound.Play();
		if(charactersInt==2)
		{
			if(PlayerPrefs.GetInt("money")>=250)
			{
				PlayerPrefs.SetInt("character2",1);
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-250);
			}
			else
			{
				InsufficentCash.SetActive(true);
			}
		}
		else if(charactersInt==3)
			
		{
			if(PlayerPrefs.GetInt("money")>=500)
			{
				PlayerPrefs.SetInt("character3",1);
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-500);
			}
			else
			{
				InsufficentCash.SetActive(true);
			}
		}
		else if(charactersInt==4)
		{
			if(PlayerPrefs.GetInt("money")>=1000)
			{
				PlayerPrefs.SetInt("character4",1);
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-1000);
			}
			else
			{
				InsufficentCash.SetActive(true);
			}
		}
		else if(charactersInt==5)
		{
			if(PlayerPrefs.GetInt("money")>=1500)
			{
				PlayerPrefs.SetInt("character5",1);
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-1500);
			}
			else
			{
				InsufficentCash.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Saves charactersInt as "selectedCharacter" and loads the scene at build index 17; every
	/// branch loads the same scene.
	/// </summary>
	public void SelectCharacter()
	{
		ButtonSound.Play();
		if(charactersInt==1)
		{
			PlayerPrefs.SetInt("selectedCharacter",1);
			Application.LoadLevel(17);
		}
		else if(charactersInt==2)
		{
			PlayerPrefs.SetInt("selectedCharacter",2);
			Application.LoadLevel(17);
		}
		else if(charactersInt==3)
		{
			PlayerPrefs.SetInt("selectedCharacter",3);
			Application.LoadLevel(17);
		}
		else if(charactersInt==4)
		{
			PlayerPrefs.SetInt("selectedCharacter",4);
			Application.LoadLevel(17);
		}
		else if(charactersInt==5)
		{
			PlayerPrefs.SetInt("selectedCharacter",5);
			Application.LoadLevel(17);
		}
	}
	
	public void StoreButton()
	{ButtonSound.Play();
		// Loads the scene at build index 18 with no ad or state change.
		Application.LoadLevel(18);
	}
	
	public void CharactersBack()
	{
		// The level buttons removed the default banner, so both ad branches show it again on the
		// way back.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			if(Admob.Instance().isInterstitialReady())
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
				Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_LEFT,0,"defaultBanner");
			}
			else
			{
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd();
				Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_LEFT,0,"defaultBanner");
			}
		}
		ButtonSound.Play();
		// Leaving the character screen drops level 1's intro mark, so another level gets its briefing.
		noObjectives=false;
		CharactersUI.SetActive(false);
		// All five models are hidden at once, because Update stops touching them once CharactersUI
		// is inactive.
		Characters[0].SetActive(false);
		Characters[1].SetActive(false);
		Characters[2].SetActive(false);
		Characters[3].SetActive(false);
		Characters[4].SetActive(false);
	}
	
	public void InsufficentClose()
	{
		ButtonSound.Play();
		InsufficentCash.SetActive(false);
	}

	/// <summary>
	/// The two handlers write the static autoShoot and swap the tints, so the white button always
	/// marks the current setting.
	/// </summary>
	public void AutoShootOnFunction()
	{
		ButtonSound.Play();
		autoShoot=true;
		AutoOnButton.color=Color.white;
		AutoOffButton.color=Color.grey;
	}

	public void AutoShootOffFunction()
	{
		ButtonSound.Play();
		autoShoot=false;
		AutoOnButton.color=Color.grey;
		AutoOffButton.color=Color.white;
	}
}
