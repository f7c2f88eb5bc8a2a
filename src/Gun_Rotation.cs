using UnityEngine;
using TouchControlsKit;

public class Gun_Rotation : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// A steady spin of 0.5 degrees a frame, so the speed depends on the frame rate.
		gameObject.transform.Rotate (0, 0, 0.5f);
		// The "rot" touch axes add tilt and turn on top of the spin; vertical input tilts around x
		// and horizontal input turns around y.
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x + InputManager.GetAxis ("rot", "Vertical"), transform.eulerAngles.y - InputManager.GetAxis ("rot", "Horizontal"), transform.eulerAngles.z); 
		
	}
}
