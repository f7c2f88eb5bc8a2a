/*
 * Closes the panel native banner on entry; Back shows an interstitial, AdMob if ready and StartApp
 * otherwise, then returns to scene 0.
 */
using UnityEngine;
using StartApp;
using admob;

public class InApp_Scene : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
		Admob.Instance().removeNativeBanner("panel");
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	public void Back ()
	{ 
		
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
			
		}
		else  
		{
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
		}
		
		// Clears the static flag that General.NextButton sets before loading scene 0.
		General.nextBool = false;
		Application.LoadLevel (0);
		
		
	}
}
