/*
 * Shows the weapon models the player picked, as saved in PlayerPrefs, and raises the level's fail
 * and complete flags. Start applies the saved choices so the first frame is right, and Update
 * reapplies them every frame, so a change to a saved key shows on the next frame. Update also sets
 * General.fail at zero health, and OnTriggerStay sets General.complete after about a second in a
 * trigger tagged Complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Attributes : MonoBehaviour {

	/// <summary>
	/// Each group is indexed by the saved choice minus one, so a matching value needs that index to
	/// exist (three rifles, two of the others) or the frame throws an IndexOutOfRangeException.
	/// </summary>
	public GameObject[] HandGun;
	public GameObject[] Rifles;
	public GameObject[] ShotGuns;
	public GameObject[] SMGs;
	public GameObject[] Snipers;

	public int weaponInt;

	public GameObject Player;
	/// <summary>
	/// Seconds of trigger contact still needed; it is never reset, so separate visits to the
	/// Complete trigger add up.
	/// </summary>
	float timetoComplete;
	// Use this for initialization
	void Start () {
		timetoComplete = 1f;
		// Update reads Player, so Start must have run first.
		Player = this.gameObject;
		Player.GetComponent<CoverShooter.CharacterMotor>().CurrentWeapon = 1;

		/***************HandGun*****************/
		
		if(PlayerPrefs.GetInt("selectedHG")==1){
			// For handguns only index 0 is switched as a whole object; index 1 stays active and
			// only its MeshRenderer is hidden or shown.
			HandGun[0].SetActive(true);
			HandGun[1].GetComponent<MeshRenderer>().enabled = false;
		}
		
		if(PlayerPrefs.GetInt("selectedHG")==2){
			HandGun[0].SetActive(false);
			HandGun[1].GetComponent<MeshRenderer>().enabled = true;
		}
		
		
		/****************Rifles***************/
		
		if(PlayerPrefs.GetInt("selectedAR")==1){
			// A missing key reads as 0, and any value outside 1 to 3 matches no branch, so the
			// rifles keep whatever active state they already had.
			Rifles[0].SetActive(true);
			Rifles[1].SetActive(false);
			Rifles[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedAR")==2){
			Rifles[1].SetActive(true);
			Rifles[0].SetActive(false);
			Rifles[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedAR")==3){
			Rifles[2].SetActive(true);
			Rifles[1].SetActive(false);
			Rifles[0].SetActive(false);
		}
		
		/****************ShotGun***************/
		
		if(PlayerPrefs.GetInt("selectedSG")==1){
			ShotGuns[0].SetActive(true);
			ShotGuns[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedSG")==2){
			ShotGuns[1].SetActive(true);
			ShotGuns[0].SetActive(false);
		}
		
		/***************SMG*****************/
			
		
		
		if(PlayerPrefs.GetInt("selectedSMG")==1){
			SMGs[0].SetActive(true);
			SMGs[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedSMG")==2){
			SMGs[1].SetActive(true);
			SMGs[0].SetActive(false);
		}
		
		/*****************Snipers***************/
		
		if(PlayerPrefs.GetInt("selectedSCOPE")==1){
			Snipers[0].SetActive(true);
			Snipers[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedSCOPE")==2){
			Snipers[1].SetActive(true);
			Snipers[0].SetActive(false);
		}
	}
	
	void Update(){
		if(Player.GetComponent<CoverShooter.CharacterHealth>().Health <= 0f)
		{
			// Set on every frame the health stays at or below zero; nothing here clears it.
			General.fail = true;
		}	
		
		/***************HandGun*****************/
		
		if(PlayerPrefs.GetInt("selectedHG")==1){
			HandGun[0].SetActive(true);
			HandGun[1].GetComponent<MeshRenderer>().enabled = false;
		}
		
		if(PlayerPrefs.GetInt("selectedHG")==2){
			HandGun[0].SetActive(false);
			HandGun[1].GetComponent<MeshRenderer>().enabled = true;
		}
		
		
		/****************Rifles***************/
		
		if(PlayerPrefs.GetInt("selectedAR")==1){
			Rifles[0].SetActive(true);
			Rifles[1].SetActive(false);
			Rifles[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedAR")==2){
			Rifles[1].SetActive(true);
			Rifles[0].SetActive(false);
			Rifles[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedAR")==3){
			Rifles[2].SetActive(true);
			Rifles[1].SetActive(false);
			Rifles[0].SetActive(false);
		}
		
		/****************ShotGun***************/
		
		if(PlayerPrefs.GetInt("selectedSG")==1){
			ShotGuns[0].SetActive(true);
			ShotGuns[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedSG")==2){
			ShotGuns[1].SetActive(true);
			ShotGuns[0].SetActive(false);
		}
		
		/***************SMG*****************/
			
		
		
		if(PlayerPrefs.GetInt("selectedSMG")==1){
			SMGs[0].SetActive(true);
			SMGs[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedSMG")==2){
			SMGs[1].SetActive(true);
			SMGs[0].SetActive(false);
		}
		
		/*****************Snipers***************/
		
		if(PlayerPrefs.GetInt("selectedSCOPE")==1){
			Snipers[0].SetActive(true);
			Snipers[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("selectedSCOPE")==2){
			Snipers[1].SetActive(true);
			Snipers[0].SetActive(false);
		}
		
		
	}
	
	void OnTriggerStay(Collider col){
		if(col.gameObject.tag=="Complete"){
			if(timetoComplete>0){
				// Inside a physics callback Time.deltaTime is the fixed timestep, so with the
				// default 0.02 s the count runs out after about 50 physics steps of contact.
				timetoComplete -= Time.deltaTime;
			}
			if(timetoComplete <=0){
				General.complete = true;
			}
		}
	}
}
