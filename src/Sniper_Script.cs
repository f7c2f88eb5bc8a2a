/*
 * Swaps between the main camera and a scope camera while weapon 5 is held and Fire2 is pressed,
 * showing the scope overlay, and keeps both cameras at the same pose.
 */
using UnityEngine;

public class Sniper_Script : MonoBehaviour {

	public GameObject Scope_Panel;
	public Camera MainCamera;
	public Camera ScopeCamera;
					
	void Start(){
		 // Start overwrites any inspector values and fails if no object carries either tag.
		 MainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		 ScopeCamera = GameObject.FindGameObjectWithTag("ScopeCamera").GetComponent<Camera>();	
	}
	
	void Update(){
		// The pose is copied every frame, before the switch, so the scope view starts aligned.
		ScopeCamera.transform.position = MainCamera.transform.position;
		ScopeCamera.transform.rotation = MainCamera.transform.rotation;
		if(GetComponent<CoverShooter.CharacterMotor>().CurrentWeapon==5)
		{
			if (TouchControlsKit.InputManager.GetButton("Fire2"))
            {
				Scope_Panel.SetActive(true);
				MainCamera.enabled = false;
  				ScopeCamera.enabled = true;
            }
            else
            {
				Scope_Panel.SetActive(false);
				MainCamera.enabled = true;
  				ScopeCamera.enabled = false;
            }
		}
	}
}
