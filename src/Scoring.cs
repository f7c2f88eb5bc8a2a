using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Adds one to the global kill count when this character's health first reaches zero.
/// </summary>
public class Scoring : MonoBehaviour {

	bool once;
	// Use this for initialization
	void Start () {
		once = false;
	}
	
	// Update is called once per frame
	void Update () {

		// The flag makes one death add exactly one point even though health stays at zero on later
		// frames.
		if(!once && gameObject.GetComponent<CoverShooter.CharacterHealth>().Health <=0){
			General.score++;
			once = true;
		}
	}
}
