using UnityEngine;

public class ChotaPaar : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	void FixedUpdate () {

		// Turns -20 degrees about X every physics step, so speed ignores frame rate.
		this.transform.Rotate (-20, 0, 0);
	}
}
