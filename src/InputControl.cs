/*
 * Each Update copies the touch controls' look and move axes and the Fire, Reload and Grenade
 * buttons into public fields, so other components read one set of values per frame.
 */
using UnityEngine;
using TouchControlsKit;

/// <summary>
/// The player's input of this frame, read from the touch controls in Update.
/// </summary>
public class InputControl : MonoBehaviour {

	public float lookX;
	public float lookY;
	public float moveX;
	public float moveY;
	public bool firePress;
	public bool fireHold;
	public bool reloadPress;
	public bool grenadeThrown;

	void Update () {
		lookX = InputManager.GetAxis ("MouseLook", "Horizontal");
		lookY = InputManager.GetAxis ("MouseLook", "Vertical");
		moveX = InputManager.GetAxis ("Joystick", "Horizontal");
		moveY = InputManager.GetAxis ("Joystick", "Vertical");
		// The press flags hold only in the frame the button went down, while fireHold stays true
		// as long as Fire is held.
		firePress = InputManager.GetButtonDown ("Fire");
		fireHold = InputManager.GetButton ("Fire");
		reloadPress = InputManager.GetButtonDown ("Reload");
		grenadeThrown = InputManager.GetButtonDown ("Grenade");
	}
}
