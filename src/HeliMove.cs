using UnityEngine;

public class HeliMove : MonoBehaviour {
	public GameObject Point;
	/// <summary>
	/// Static, so all instances share one countdown.
	/// </summary>
	public static float timer;
	public GameObject Missile;
	public GameObject DialougPanel;
	// Use this for initialization
	void Start () {
		timer = 25f;
		MainMenu.noObjectives = false;
		admob.Admob.Instance().removeBanner("defaultBanner");
	}
	
	void FixedUpdate () {
		transform.LookAt (Point.transform);
		// deltaTime here is the fixed step, giving 3.5 units per second without overshooting
		// Point.
		transform.position = Vector3.MoveTowards (transform.position, Point.transform.position, 
		                                          Time.deltaTime * 3.5f);
		timer -= Time.deltaTime;
		if (timer <= 0) {
			Missile.SetActive (true);
			DialougPanel.SetActive (false);
		}
		// The missile gets three seconds before the game goes on to level 1's briefing.
		if (timer <= -3f) {
			Application.LoadLevel (16);
		}
	}
}
