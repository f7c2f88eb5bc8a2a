/*
 * Runs a step-by-step input tutorial. Update watches InputControl for the first look, move, fire,
 * reload and grenade input, sets the matching flag once and starts Delay. Two seconds later, Delay
 * switches the hint panel and reveals the next on-screen control. The flags are never cleared, so
 * each step triggers at most once per scene. _OkayButton ends the tutorial and picks the next
 * scene from saved preferences.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class TutorialManager : MonoBehaviour {

	public InputControl inputControl;

	public GameObject swipePanel;		//0
	public GameObject joystickPanel;	//1
	public GameObject firePanel;		//2
	public GameObject reloadPanel;		//3
	public GameObject grenadePanel;		//4		

	public GameObject finalPanel;		//5

	public GameObject joystick;
	public GameObject fire;
	public GameObject reload;
	public GameObject grenade;

	bool isSwipe;
	bool isJoystick;
	bool isFire;
	bool isReload;
	bool isGrenade;

	void Start()
	{
		ActivatePanel (swipePanel);
	}//START

	void Update()
	{
		if (!isSwipe) 
		{
			// Only positive axis values count, so a swipe purely left or down does not complete
			// this step.
			if (inputControl.lookX > 0 || inputControl.lookY > 0) 
			{
				isSwipe = true;
				StartCoroutine (Delay());
			}//IF
		}//IF

		if (!isJoystick) 
		{
			if (inputControl.moveX > 0 || inputControl.moveY > 0) 
			{
				isJoystick = true;
				StartCoroutine (Delay());
			}//IF
		}//IF

		if (!isFire) 
		{
			if (inputControl.firePress || inputControl.fireHold) 
			{
				isFire = true;
				StartCoroutine (Delay());
			}//IF
		}//IF

		if (!isReload) 
		{
			if (inputControl.reloadPress) 
			{
				isReload = true;
				StartCoroutine (Delay());
			}//IF
		}//IF

		if (!isGrenade) 
		{
			if (inputControl.grenadeThrown) 
			{
				isGrenade = true;
				StartCoroutine (Delay());
			}//IF
		}//IF
	}//UPDATE

	void ActivatePanel(GameObject activePanel)
	{
		swipePanel.SetActive (false);
		joystickPanel.SetActive (false);
		firePanel.SetActive (false);
		reloadPanel.SetActive (false);
		grenadePanel.SetActive (false);

		activePanel.SetActive (true);
	}//ACTIVATEPANEL

	/// <summary>
	/// The checks run in step order and each one overrides the previous, so the panel left showing
	/// is the one after the furthest completed step; with isSwipe and isJoystick set, the fire
	/// panel wins.
	/// </summary>
	IEnumerator Delay()
	{
		yield return new WaitForSeconds (2f);

		if (isSwipe) 
		{
			ActivatePanel (joystickPanel);
			joystick.SetActive (true);
		}//IF

		if (isJoystick) 
		{
			ActivatePanel (firePanel);
			fire.SetActive (true);
		}//IF

		if (isFire) 
		{
			ActivatePanel (reloadPanel);
			reload.SetActive (true);
		}//IF

		if (isReload) 
		{
			ActivatePanel (grenadePanel);
			grenade.SetActive (true);
		}//IF

		if (isGrenade) 
		{
			ActivatePanel (finalPanel);
		}//IF
	}//DELAY

	public void _OkayButton()
	{
		MusicController.Instance.PlayButtonSound();
		// After clearing TUTORIAL, level 1 goes straight to Game unless NEXTLEVELTOPLAY is 2;
		// every other case sets NextButtonPressed and returns to MainMenu.
		PlayerPrefs.SetInt("TUTORIAL",0);
		if (PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (1)) 
		{
			if (!(PlayerPrefs.GetInt ("NEXTLEVELTOPLAY").Equals (2))) 
			{
				SceneManager.LoadScene ("Game");
			} // IF
			else 
			{
				PlayerPrefs.SetInt ("NextButtonPressed", 1);
				SceneManager.LoadScene ("MainMenu");
			}//ELSE
		}//IF
		else 
		{
			PlayerPrefs.SetInt ("NextButtonPressed", 1);
			SceneManager.LoadScene ("MainMenu");
		}//ELSE
	}//OKAY BUTTON
}//CLASS
