/*
 * Opens Android's share chooser with a plain-text subject and body by building an ACTION_SEND
 * Intent through JNI and starting it from Unity's current activity.
 */
using UnityEngine;

using UnityEngine.Advertisements.Android;
public class Share : MonoBehaviour {

	string subject = "Real Commando Secret Mission";
	/// <summary>
	/// The escaped quotes make the double-quote characters part of the shared text.
	/// </summary>
	string body = "\"https://play.google.com/store/apps/details?id=com.example.game\"";
 
	public void shareText() {
		
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// The Intent setters return the Intent itself, hence the AndroidJavaObject return type.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}	
}
