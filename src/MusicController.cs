using UnityEngine;

/// <summary>
/// Plays the button click for the screens that call it; Instance is the one in the loaded scene.
/// </summary>
public class MusicController : MonoBehaviour {

	public static MusicController Instance;
	public AudioSource buttonSound;

	void Awake () {
		Instance = this;
	}

	public void PlayButtonSound () {
		buttonSound.Play ();
	}
}
