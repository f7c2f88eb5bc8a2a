/*
 * Shows an interstitial and a medium rectangle banner on entry unless ADSUNLOCK is 1, then waits
 * four seconds and routes by MainMenu's static flags. It loads scene 19 if noObjectives is set,
 * scene 0 if MenuBool is set, and otherwise shows the objective panel, whose buttons load
 * MainMenu.levelToLoad or scene 0.
 */
using UnityEngine;
using admob;
using StartApp;

public class Loading : MonoBehaviour {
	public float timer;

	public GameObject objectivelevel;
	public GameObject loadingpanel;
	public GameObject buttonsound;
	bool once;
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1.0f;
		timer = 4.0f;

		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().removeNativeBanner("panel");
		once = false;
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && once == false) 
		{
			
			if (admob.Admob.Instance().isInterstitialReady ())
			{
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
				once = true;
			}
			else
			{
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd ();
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
				once = true;
			}
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (timer > 0) 
		{
			timer -= Time.deltaTime;
		}
		
		if (timer <= 0) 
		{
			
			// noObjectives is checked first, so it wins when both flags are set. Once the timer
			// ends, the chosen load is requested again on every frame until the scene changes.
			if (MainMenu.noObjectives == true)
			{
				Application.LoadLevel (19);
			}
			
			
			else
			{
				if (MainMenu.MenuBool == true)
				{
					Application.LoadLevel (0);
				}	
				
				else 
				{
					Admob.Instance().removeBanner("defaultBanner");

					objectivelevel.SetActive (true);
					
					
				}
			}
		}
	}
	
	public void startgame ()
	{
		buttonsound.GetComponent<AudioSource>().Play();
		
		Application.LoadLevel (MainMenu.levelToLoad);
	}
	
	public void back ()
	{
		buttonsound.GetComponent<AudioSource>().Play();
		Application.LoadLevel (0);
	}
}
