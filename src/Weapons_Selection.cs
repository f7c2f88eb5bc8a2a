/*
 * Runs a weapon shop screen where the player browses five weapon categories, buys weapons with a
 * coin balance kept in PlayerPrefs, and equips one weapon per category before starting play.
 * Category buttons turn on one panel, and the per-weapon tab buttons set weaponsInt, the 1-based
 * index of the weapon on show. Each frame, Update reads which panel is active and that index, then
 * shows the matching model, stat bars and price, and chooses which of the buy, equip or play
 * buttons to show. A purchase sets an ownership key to 1, and the equipped weapon of each category
 * lives in a "selected..." key, which Start clears each time the scene loads. The same component
 * also handles the settings view, master volume and the auto-shoot toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class Weapons_Selection : MonoBehaviour {

	/// <summary>
	/// ToSettingsbutton and backToSelection switch these panels to swap between the settings view
	/// and the shop view.
	/// </summary>
	public GameObject TouchManagerPanel,SettingsPanel,MainPanel;
	// Use this for initialization
	void Start () {
	    // Removes the admob banner registered under the name "defaultBanner" when the shop opens.
	    admob.Admob.Instance().removeBanner("defaultBanner");
		// Time.timeScale is global and persists across scene loads, so a scene entered at
		// timeScale 0 would stay frozen without this reset.
		Time.timeScale = 1.0f;
		// Clears the equipped weapon of every category, with 0 meaning none equipped.
		// PlayFinalFunction fills in defaults for these. Ownership keys such as HG2 or AR1 are not
		// touched, so purchases survive a reload.
		PlayerPrefs.SetInt("selectedHG",0);
		PlayerPrefs.SetInt("selectedAR",0);
		PlayerPrefs.SetInt("selectedSG",0);
		PlayerPrefs.SetInt("selectedSMG",0);
		PlayerPrefs.SetInt("selectedSCOPE",0);
		// Highlights the first handgun tab, sets weaponsInt to 1 and plays the button sound.
		// HandGunsPanel is not activated here, so it keeps whatever state the scene gives it.
		DesertEagleFunction();
		TouchManagerPanel.SetActive(true);
		// Update copies this slider value into AudioListener.volume every frame, so this also sets
		// the master volume to full on entry.
		Volume.value = 1.0f;

		

	}
	
	// Update is called once per frame
	void Update () {

		// Pushing the slider value every frame lets the slider drive the master volume without a
		// change callback.
		AudioListener.volume = Volume.value;
		// "F0" prints the integer with no decimals, for example 1250 becomes "1250".
		MoneyText.text = PlayerPrefs.GetInt("money").ToString("F0");
		// The five category blocks run one after another. The category functions leave only one
		// panel active, so only that panel's switch touches the shared buttons, and the other
		// blocks just hide their models. A weaponsInt with no matching case leaves the shared
		// buttons as the last frame set them.
		if(HandGunsPanel.activeInHierarchy == true){
			
			switch(weaponsInt){

			// The first handgun has no ownership key, so the buy button is always hidden and the
			// price cleared: it is free to equip.
			case 1:
				
				HandGuns[0].SetActive(true);
				HandGuns[1].SetActive(false);
				BuyButton.SetActive(false);
				SelectButton.SetActive(true);
				// When this weapon is the equipped handgun, the play button replaces the equip
				// button. Only the label colour changes; its text stays as set before.
				if(PlayerPrefs.GetInt("selectedHG") == 1 ){

					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;


				}else{
				
					
					// The text is rewritten every frame, so the equip label reads a green "EQUIP"
					// whenever the weapon is not equipped.
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;

			
				
				}
				
				// fillAmount runs from 0 to 1, so 0.3 fills 30% of the power bar. The four bars
				// are shared by all weapons and are overwritten by whichever case runs.
				power.fillAmount = 0.3f;
				rate.fillAmount = 0.2f;
				accuracy.fillAmount = 0.4f;
				clipsize.fillAmount = 0.6f;
				PriceText.text = string.Empty;
			break;
			case 2:
							
								HandGuns[1].SetActive(true);
								HandGuns[0].SetActive(false);
								// HG2 reads 0 when the key is missing, so an unbought weapon shows
								// the buy button. The price "100" is display only; the real
								// deduction is made in BuyWeaponFunction and must match it.
								if(PlayerPrefs.GetInt("HG2")==1){
								
								SelectButton.SetActive(true);
								BuyButton.SetActive(false);
								PriceText.text = string.Empty;
								}else{
								
								SelectButton.SetActive(false);
								BuyButton.SetActive(true);
								PriceText.text = "100";
								
								}

								power.fillAmount = 0.6f;
								rate.fillAmount = 0.2f;
								accuracy.fillAmount = 0.5f;
								clipsize.fillAmount = 0.6f;
					// This check runs after the ownership check so that, for an equipped weapon,
					// it can hide the select button that the ownership branch just showed.
					// Reversing the order would show both the select and play buttons. For an
					// unowned weapon the else branch hides play, leaving only buy.
					if(PlayerPrefs.GetInt("selectedHG") == 2 ){
						
						PlayButton.SetActive(true);
						SelectButton.SetActive(false);
						Selectbuttontext.color = Color.white;
						
						
					}else{

						
						Selectbuttontext.text = "EQUIP";
						PlayButton.SetActive(false);
						Selectbuttontext.color = Color.green;

					}
					break;

					

				

			}
		
		}else if(! HandGunsPanel.activeInHierarchy){
			
			// Hiding the models while the panel is off keeps only the active category's weapon
			// visible.
			HandGuns[0].SetActive(false);
			HandGuns[1].SetActive(false);
			
			
		}


		// There are three assault rifles, priced 250, 450 and 600 here. These labels must match
		// the amounts charged in BuyWeaponFunction.
		if(AssaultRiflesPanel.activeInHierarchy == true){
			
			switch(weaponsInt){
			case 1:
				
				AssaultRifles[0].SetActive(true);
				AssaultRifles[1].SetActive(false);
				AssaultRifles[2].SetActive(false);

				// Example: AR1 = 1 shows select and an empty price, while AR1 missing or 0 shows
				// buy with "250".
				if(PlayerPrefs.GetInt("AR1")==1){
				
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
				
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "250";

				}

				// selectedAR holds the 1-based index of the equipped rifle, written by
				// SelectWeaponFunction, so the value 1 means this rifle.
				if(PlayerPrefs.GetInt("selectedAR") == 1 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;

				}

				power.fillAmount = 0.4f;
				rate.fillAmount = 0.5f;
				accuracy.fillAmount = 0.6f;
				clipsize.fillAmount = 0.8f;
			
				break;
			case 2:

				AssaultRifles[0].SetActive(false);
				AssaultRifles[1].SetActive(true);
				AssaultRifles[2].SetActive(false);
				
				// Same ownership and equipped pattern as case 1, using the AR2 key and index 2.
				if(PlayerPrefs.GetInt("AR2")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					
					PriceText.text = "450";
				}
				if(PlayerPrefs.GetInt("selectedAR") == 2 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;
				
				}


				power.fillAmount = 0.5f;
				rate.fillAmount = 0.6f;
				accuracy.fillAmount = 0.6f;
				clipsize.fillAmount = 0.8f;

				break;
			case 3:

				AssaultRifles[0].SetActive(false);
				AssaultRifles[1].SetActive(false);
				AssaultRifles[2].SetActive(true);
				
				// Same pattern again, using the AR3 key and index 3.
				if(PlayerPrefs.GetInt("AR3")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "600";
				}
				if(PlayerPrefs.GetInt("selectedAR") == 3 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;
				}
				power.fillAmount = 0.7f;
				rate.fillAmount = 0.8f;
				accuracy.fillAmount = 0.5f;
				clipsize.fillAmount = 0.4f;
				
				break;

			
			}
			
		}else if(! AssaultRiflesPanel.activeInHierarchy){
			
			AssaultRifles[0].SetActive(false);
			AssaultRifles[1].SetActive(false);
			AssaultRifles[2].SetActive(false);
			
			
		}
		


		// Shotguns follow the same pattern, with SG1/SG2 priced 250/500 and equipped state in
		// selectedSG.
		if(ShotGunsPanel.activeInHierarchy == true){
			
			switch(weaponsInt){
				
			case 1:
				
				ShotGuns[0].SetActive(true);
				ShotGuns[1].SetActive(false);

				if(PlayerPrefs.GetInt("SG1")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "250";
				}
				
				
				if(PlayerPrefs.GetInt("selectedSG") == 1 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;
					
				}
				
				power.fillAmount = 0.8f;
				rate.fillAmount = 0.1f;
				accuracy.fillAmount = 0.3f;
				clipsize.fillAmount = 0.2f;
				
				break;
				
			case 2:
				
				ShotGuns[0].SetActive(false);
				ShotGuns[1].SetActive(true);

				if(PlayerPrefs.GetInt("SG2")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "500";
				}

				// In this case the bars are set before the equipped check; the order has no effect
				// because the check touches only buttons.
				power.fillAmount = 0.9f;
				rate.fillAmount = 0.1f;
				accuracy.fillAmount = 0.5f;
				clipsize.fillAmount = 0.2f;
				if(PlayerPrefs.GetInt("selectedSG") == 2 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;
				}
				
				break;
			}
			
		}else if(! ShotGunsPanel.activeInHierarchy){
			
			ShotGuns[0].SetActive(false);
			ShotGuns[1].SetActive(false);
			
			
		}

		// Submachine guns follow the same pattern, with SMG1/SMG2 priced 250/500 and equipped
		// state in selectedSMG.
		if(SubMachineGunsPanel.activeInHierarchy == true){
			
			switch(weaponsInt){
				
			case 1:
				
				SubMachineGuns[0].SetActive(true);
				SubMachineGuns[1].SetActive(false);
				
				if(PlayerPrefs.GetInt("SMG1")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "250";
				}
			

				power.fillAmount = 0.4f;
				rate.fillAmount = 0.8f;
				accuracy.fillAmount = 0.6f;
				clipsize.fillAmount = 0.5f;
				if(PlayerPrefs.GetInt("selectedSMG") == 1 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;

				}
				break;
				
			case 2:
				
				SubMachineGuns[0].SetActive(false);
				SubMachineGuns[1].SetActive(true);
				if(PlayerPrefs.GetInt("SMG2")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "500";
				}
				power.fillAmount = 0.5f;
				rate.fillAmount = 0.8f;
				accuracy.fillAmount = 0.6f;
				clipsize.fillAmount = 0.8f;
				if(PlayerPrefs.GetInt("selectedSMG") == 2 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;

				}
				

				
				break;
			}
			
		}else if(! SubMachineGunsPanel.activeInHierarchy){
			
			SubMachineGuns[0].SetActive(false);
			SubMachineGuns[1].SetActive(false);
			
			
		}

		// Sniper rifles follow the same pattern, with SCOPE1/SCOPE2 priced 500/1000 and equipped
		// state in selectedSCOPE.
		if(SnipersPanel.activeInHierarchy == true){
			
			switch(weaponsInt){
				
			case 1:
				
				Snipers[0].SetActive(true);
				Snipers[1].SetActive(false);

				if(PlayerPrefs.GetInt("SCOPE1")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "500";
				}

				if(PlayerPrefs.GetInt("selectedSCOPE") == 1 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;

				}

				

				power.fillAmount = 1.0f;
				rate.fillAmount = 0.1f;
				accuracy.fillAmount = 1.0f;
				clipsize.fillAmount = 0.2f;
				
				break;
				
			case 2:
				
				Snipers[0].SetActive(false);
				Snipers[1].SetActive(true);
				if(PlayerPrefs.GetInt("SCOPE2")==1){
					
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}else{
					
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "1000";
				}
				if(PlayerPrefs.GetInt("selectedSCOPE") == 2 ){
					
					PlayButton.SetActive(true);
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
					
					
				}else{
					
					Selectbuttontext.text = "EQUIP";
					PlayButton.SetActive(false);
					Selectbuttontext.color = Color.green;
					
				}
				

				power.fillAmount = 1.0f;
				rate.fillAmount = 0.3f;
				accuracy.fillAmount = 1.0f;
				clipsize.fillAmount = 0.2f;
				
				break;
			}
			
		}else if(! SnipersPanel.activeInHierarchy){
			
			Snipers[0].SetActive(false);
			Snipers[1].SetActive(false);
			
			
		}
		
		
		







	}
	/// <summary>
	/// Shows only the handgun panel and resets to its first weapon. DesertEagleFunction also sets
	/// weaponsInt to 1 and plays the sound again.
	/// </summary>
	public void HandGunPanelFuntion(){
	
		ButtonSound.Play();
		HandGunsPanel.SetActive(true);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		DesertEagleFunction();
	}
	/// <summary>
	/// Shows only the assault rifle panel and selects its first weapon through AkFunction.
	/// </summary>
	public void AssaultRiflesPanelFunction(){
	
		ButtonSound.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(true);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		AkFunction();
	}
	/// <summary>
	/// Shows only the shotgun panel and selects its first weapon.
	/// </summary>
	public void ShotGunsPanelFunction(){
	
		ButtonSound.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(true);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		ShotGun1Function();

	}

	/// <summary>
	/// Shows only the submachine gun panel and selects its first weapon.
	/// </summary>
	public void SubMachineGunsPanelFunction(){

		ButtonSound.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(true);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		SUbGun1Function();
	
	}
	/// <summary>
	/// Shows only the sniper panel and selects its first weapon.
	/// </summary>
	public void SniperPanelFunction(){
	
		ButtonSound.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(true);
		weaponsInt = 1;
		Sniper1Function();
	}

	/// <summary>
	/// Picks the weapon from the active panel and weaponsInt. If money covers the price, it sets
	/// that weapon's ownership key to 1 and subtracts the price; otherwise it shows
	/// InsufficentPanel and changes nothing. There is no branch for the first handgun, which is
	/// free. Update picks up the new key on the next frame.
	/// </summary>
	public void BuyWeaponFunction(){
		ButtonSound.Play();
		
		if(HandGunsPanel.activeInHierarchy == true){
			if(weaponsInt == 2){
				
				// Example: with money 150, buying HG2 sets HG2 to 1 and leaves 50. With money 80,
				// only the insufficient-funds panel appears.
				if(PlayerPrefs.GetInt("money")>= 100){
					
					PlayerPrefs.SetInt("HG2",1);
					// Money is read again at the moment of writing, so the new balance equals the
					// old balance minus the price.
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 100);
				}else{
					
					InsufficentPanel.SetActive(true);
					
				}
				
			}
			
		}else if(AssaultRiflesPanel.activeInHierarchy == true){

			// Example: with 600 coins, buying AR1 leaves 350. AR2 would leave 150, and AR3 would
			// leave 0, since >= lets an exact balance pay.
			if(weaponsInt == 1){
				if(PlayerPrefs.GetInt("money")>= 250){
					
					PlayerPrefs.SetInt("AR1",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 250);
				}else{
					
					InsufficentPanel.SetActive(true);

				}
			}else if(weaponsInt == 2){

				if(PlayerPrefs.GetInt("money")>= 450){
					
					PlayerPrefs.SetInt("AR2",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 450);
				}else{
					
					InsufficentPanel.SetActive(true);
				}
				
			}else if(weaponsInt == 3){
				
				if(PlayerPrefs.GetInt("money")>= 600){
					
					PlayerPrefs.SetInt("AR3",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 600);
				}else{
					
					InsufficentPanel.SetActive(true);
				}
				
			}



		}else if(ShotGunsPanel.activeInHierarchy == true){

			
			if(weaponsInt == 1){
				
				if(PlayerPrefs.GetInt("money")>= 250){
					
					PlayerPrefs.SetInt("SG1",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 250);
				}else{
					
					InsufficentPanel.SetActive(true);
					
				}
			}else if(weaponsInt == 2){
				
				if(PlayerPrefs.GetInt("money")>= 500){
					
					PlayerPrefs.SetInt("SG2",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 500);
				}else{
					
					InsufficentPanel.SetActive(true);
				}
				
			}

		}else if (SubMachineGunsPanel.activeInHierarchy == true){

			if(weaponsInt == 1){
				
				if(PlayerPrefs.GetInt("money")>=  250){
					
					PlayerPrefs.SetInt("SMG1",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 250);
				}else{
					
					InsufficentPanel.SetActive(true);
					
				}
			}else if(weaponsInt == 2){
				
				if(PlayerPrefs.GetInt("money")>= 500){
					
					PlayerPrefs.SetInt("SMG2",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 500);
				}else{
					
					InsufficentPanel.SetActive(true);
				}
				
			}

		}else if(SnipersPanel.activeInHierarchy == true){

			if(weaponsInt == 1){
				
				if(PlayerPrefs.GetInt("money")>=  500){
					
					PlayerPrefs.SetInt("SCOPE1",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 500);
				}else{
					
					InsufficentPanel.SetActive(true);
					
				}
			}else if(weaponsInt == 2){
				
				if(PlayerPrefs.GetInt("money")>= 1000){
					
					PlayerPrefs.SetInt("SCOPE2",1);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")- 1000);
				}else{
					
					InsufficentPanel.SetActive(true);
				}
				
			}
		
		}

	}
	/// <summary>
	/// Writes weaponsInt into the equipped key of the active category. Ownership is not checked
	/// here; apart from the free first handgun, the select button is visible only when Update found
	/// the weapon owned. On the next frame Update swaps that button for the play button.
	/// </summary>
	public void SelectWeaponFunction(){
		ButtonSound.Play();
				if(HandGunsPanel.activeInHierarchy == true){
					if(weaponsInt == 1){
					
					PlayerPrefs.SetInt("selectedHG",1);
				}else if(weaponsInt == 2){

					PlayerPrefs.SetInt("selectedHG",2);
				}

				}else if(AssaultRiflesPanel.activeInHierarchy == true){

						if(weaponsInt == 1){
						
						PlayerPrefs.SetInt("selectedAR",1);
					}else if(weaponsInt == 2){
						
						PlayerPrefs.SetInt("selectedAR",2);
					}else if(weaponsInt == 3){
						
						PlayerPrefs.SetInt("selectedAR",3);
					}



				}else if(ShotGunsPanel.activeInHierarchy == true){
				
					
					
					if(weaponsInt == 1){
						
						PlayerPrefs.SetInt("selectedSG",1);
					}else if(weaponsInt == 2){
						
						PlayerPrefs.SetInt("selectedSG",2);
					}
					

				}else if(SubMachineGunsPanel.activeInHierarchy == true){

					if(weaponsInt == 1){
						
						PlayerPrefs.SetInt("selectedSMG",1);
					}else if(weaponsInt == 2){
						
						PlayerPrefs.SetInt("selectedSMG",2);
					}

				}else if(SnipersPanel.activeInHierarchy == true){

					
					
					if(weaponsInt == 1){
						
						PlayerPrefs.SetInt("selectedSCOPE",1);
					}else if(weaponsInt == 2){
						
						PlayerPrefs.SetInt("selectedSCOPE",2);
					}
					


				}



			}
	/// <summary>
	/// If no handgun is equipped, it equips the first one. For each other category it equips the
	/// first weapon only when nothing is equipped and that weapon is owned. LoadLevel is called
	/// with build index 16 in several branches, and the method keeps running after each call, so
	/// every category's default is written to PlayerPrefs.
	/// </summary>
	public void PlayFinalFunction(){
	ButtonSound.Play();
		if(PlayerPrefs.GetInt("selectedHG") == 0){
			
			PlayerPrefs.SetInt("selectedHG",1);
			Application.LoadLevel(16);
		}
		else{
			
			
			Application.LoadLevel(16);
		}

		// Example: selectedAR = 0 and AR1 = 0 leaves selectedAR at 0, and this block makes no load
		// call.
		if(PlayerPrefs.GetInt("selectedAR") == 0){
			if(PlayerPrefs.GetInt("AR1")==1){
							PlayerPrefs.SetInt("selectedAR",1);
							Application.LoadLevel(16);
			}
						
						
		}
		else{
			
			
			Application.LoadLevel(16);
		}
		

		if(PlayerPrefs.GetInt("selectedSG") == 0){
			if(PlayerPrefs.GetInt("SG1")==1){
							
							PlayerPrefs.SetInt("selectedSG",1);
							Application.LoadLevel(16);
			}
						
						
		}
		else{
			
			
			Application.LoadLevel(16);
		}

		if(PlayerPrefs.GetInt("selectedSMG") == 0){
			if(PlayerPrefs.GetInt("SMG1")==1){

							PlayerPrefs.SetInt("selectedSMG",1);
							Application.LoadLevel(16);
			}
					
						
		}
		else{
			
			
			Application.LoadLevel(16);
		}

		if(PlayerPrefs.GetInt("selectedSCOPE") == 0){
			if(PlayerPrefs.GetInt("SCOPE1")==1){
							
							PlayerPrefs.SetInt("selectedSCOPE",1);
							Application.LoadLevel(16);
				}
						
						
		}
		else{
			
			
			Application.LoadLevel(16);
		}


			
		}
			

		



	/// <summary>
	/// Each weapon tab has an FG/BG pair. The chosen weapon shows its FG object and the other tabs
	/// in the category show their BG objects. Setting weaponsInt here is what Update,
	/// BuyWeaponFunction and SelectWeaponFunction read.
	/// </summary>
	public void DesertEagleFunction(){
		ButtonSound.Play();
		DeserteageFG.SetActive (true);
		DesertEagleBG.SetActive (false);
		MagnumBG.SetActive (true);
		MagnumFG.SetActive (false);
		weaponsInt = 1;

		DescriptionText.text = "The Desert Eagle is fed with a detachable magazine, Magazine capacity is 9 rounds in 357 Magnum, 8 rounds in 44 Magnum, and 7 rounds in 50 Action Express " ;
	}

	/// <summary>
	/// Index 2 of the handgun category, matching the HG2 key and the price of 100.
	/// </summary>
	public void MagnumFunction(){

		ButtonSound.Play();
		DeserteageFG.SetActive (false);
		DesertEagleBG.SetActive (true);
		MagnumBG.SetActive (false);
		MagnumFG.SetActive (true);
		weaponsInt = 2;
		
		DescriptionText.text = "The Colt Python is a 357 Magnum caliber revolver formerly manufactured by Colt's, Connecticut, referred to as a Combat MagnumIt was first introduced in 1955," ;
	
	
	}

	/// <summary>
	/// Index 1 of the assault rifle category, matching the AR1 key. The M16 and SVC tabs are reset
	/// to BG.
	/// </summary>
	public void AkFunction(){

		ButtonSound.Play();
		AkFG.SetActive (true);
		AKBG.SetActive (false);
		M16BG.SetActive (true);
		M16FG.SetActive (false);
		SVCBG.SetActive (true);
		SVCFG.SetActive (false);
		weaponsInt = 1;
		
		DescriptionText.text = "he AK-47, or AK as it is officially known ,also known as the Kalashnikov, is a gas-operated, assault rifle, developed in the Soviet Union by Mikhail Kalashnikov " ;
	
	}

	/// <summary>
	/// Index 2 of the assault rifle category, matching the AR2 key.
	/// </summary>
	public void M16Function(){
		
		ButtonSound.Play();
		AkFG.SetActive (false);
		AKBG.SetActive (true);
		M16BG.SetActive (false);
		M16FG.SetActive (true);
		SVCBG.SetActive (true);
		SVCFG.SetActive (false);
		weaponsInt = 2;
		
		DescriptionText.text = "The M16 is a lightweight, air-cooled, gas-operated, magazine-fed assault rifle, with a rotating bolt, The M16's receivers are made of 7075 aluminum alloy, its barrel, bolt, and bolt carrier of steel, " ;

	}
	/// <summary>
	/// Index 3 of the assault rifle category, matching the AR3 key and the third AssaultRifles
	/// model.
	/// </summary>
	public void SVCFunction(){
		
		ButtonSound.Play();
		AkFG.SetActive (false);
		AKBG.SetActive (true);
		M16BG.SetActive (true);
		M16FG.SetActive (false);
		SVCBG.SetActive (false);
		SVCFG.SetActive (true);
		weaponsInt = 3;
		
		DescriptionText.text = "The SC-17 Assault Rifle is a Moderen Upgrade of Standard Assault Rifles, Lightweight, Increased Rate Of Fire And Accuracy," ;
		
	}

	/// <summary>
	/// Index 1 of the shotgun category, matching the SG1 key.
	/// </summary>
	public void ShotGun1Function(){

		ButtonSound.Play();
		Shot1BG.SetActive (false);
		Shot1FG.SetActive (true);
		SHot2BG.SetActive (true);
		Shot2FG.SetActive (false);
		weaponsInt =1;
		
		DescriptionText.text = "In the First World War, when American forces used 12-gauge pump action shotguns in close-quarters fighting to great effect.Since then, it has been used in law enforcement, and military applications" ;
		
	}
	/// <summary>
	/// Index 2 of the shotgun category, matching the SG2 key.
	/// </summary>
	public void ShotGun2Function(){
		
		ButtonSound.Play();
		Shot1BG.SetActive (true);
		Shot1FG.SetActive (false);
		SHot2BG.SetActive (false);
		Shot2FG.SetActive (true);
		weaponsInt = 2;
		
		
		DescriptionText.text = "The Remington Model 870 is a pump-action shotgun manufactured by Remington Arms Company, It is widely used by the public for sport shooting, hunting, and used by law enforcement and military organizations worldwide" ;
		
	}

	/// <summary>
	/// Index 1 of the submachine gun category, matching the SMG1 key.
	/// </summary>
	public void SUbGun1Function(){
		
		ButtonSound.Play();
		SUB1BG.SetActive (false);
		SUb1FG.SetActive (true);
		SUB2BG.SetActive (true);
		SUB2FG.SetActive (false);
		weaponsInt =1;
		
		DescriptionText.text = "Developed and manufactured by Heckler & Koch, The UMP has been adopted by various agencies such as the US, Customs and Border Protection Heckler & Koch developed the UMP as a lighter and cheaper successor to the MP5" ;
		
	}

	/// <summary>
	/// Index 2 of the submachine gun category, matching the SMG2 key.
	/// </summary>
	public void SUbGun2Function(){
		
		ButtonSound.Play();
		SUB1BG.SetActive (true);
		SUb1FG.SetActive (false);
		SUB2BG.SetActive (false);
		SUB2FG.SetActive (true);
		weaponsInt = 2;
		
		DescriptionText.text = "The Heckler & Koch MG5 is a belt-fed 7,62 mm general-purpose machine gun manufactured by German firearm manufacturer Heckler & Koch, The machine gun is intended as a replacement for the Rheinmetall MG3" ;
		
	}

	/// <summary>
	/// Index 1 of the sniper category, matching the SCOPE1 key.
	/// </summary>
	public void Sniper1Function(){
		
		ButtonSound.Play();
		Sniper1BG.SetActive (false);
		Sniper1FG.SetActive (true);
		Sniper2BG.SetActive (true);
		Sniper2FG.SetActive (false);
		weaponsInt =1;
		
		DescriptionText.text = "Remington Model 700 is a series of bolt-action rifles manufactured by Remington Arms since 1962 All are based on the same centerfire bolt action, They often come with a 3, 4 or 5 round internal magazine depending on caliber" ;
		
	}
	/// <summary>
	/// Index 2 of the sniper category, matching the SCOPE2 key.
	/// </summary>
	public void Sniper2Function(){
		
		ButtonSound.Play();
		Sniper1BG.SetActive (true);
		Sniper1FG.SetActive (false);
		Sniper2BG.SetActive (false);
		Sniper2FG.SetActive (true);

		weaponsInt = 2;
		
		DescriptionText.text = "The Dragunov sniper rifle is a semi-automatic sniper/designated marksman rifle chambered in 7,62×54mmR and developed in the Soviet Union" ;
		
	}


	/// <summary>
	/// Shows an ad unless ADSUNLOCK is 1. It shows the admob interstitial if one is ready and then
	/// requests the next one; otherwise it falls back to a StartApp ad and a reload of that ad. It
	/// then loads the scene at build index 0.
	/// </summary>
	public void BackButton(){

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {


						if (admob.Admob.Instance ().isInterstitialReady ()) {
								admob.Admob.Instance ().showInterstitial ();
								admob.Admob.Instance ().loadInterstitial ();
								} else {
								StartApp.StartAppWrapper.showAd ();
								StartApp.StartAppWrapper.loadAd ();
						}
				}
ButtonSound.Play();
		Application.LoadLevel(0);
	}
	

	/// <summary>
	/// Loads the scene at build index 18.
	/// </summary>
	public void InAppPanel(){
		ButtonSound.Play();
		Application.LoadLevel(18);
	}


	/// <summary>
	/// Closes the panel that BuyWeaponFunction opens when money falls short.
	/// </summary>
	public void BackToSelectionFromInsufficent(){
		ButtonSound.Play();
		InsufficentPanel.SetActive(false);

	}

	/// <summary>
	/// With all five category panels off, every block in Update takes its else branch and hides all
	/// weapon models while settings are open.
	/// </summary>
	public void ToSettingsbutton(){

		ButtonSound.Play();
		TouchManagerPanel.SetActive(false);
		MainPanel.SetActive(false);
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		SettingsPanel.SetActive(true);

	}

	/// <summary>
	/// Always returns to the handgun panel on its first weapon, as the handgun tab does.
	/// </summary>
	public void backToSelection(){

		ButtonSound.Play();
		// Only the handgun panel is switched back on; the other category panels stay off, as
		// ToSettingsbutton left them.
		TouchManagerPanel.SetActive(true);
		MainPanel.SetActive(true);
		HandGunsPanel.SetActive(true);
		SettingsPanel.SetActive(false);
		DesertEagleFunction();

	}
	
	/// <summary>
	/// Sets MainMenu.autoShoot through the type name, so the value is shared rather than held per
	/// instance. It is not written to PlayerPrefs here. The label colours mark which option is on.
	/// </summary>
	public void AutoOn(){
		
		ButtonSound.Play();
		MainMenu.autoShoot = true;
		autoon.color = Color.white;
		autooff.color = Color.grey;
		
	}
	
	/// <summary>
	/// Mirror of AutoOn: clears the flag and swaps the label highlight.
	/// </summary>
	public void AutoOff(){
		
		ButtonSound.Play();
		MainMenu.autoShoot = false;
		autoon.color = Color.grey;
		autooff.color = Color.white;
	}
	
	

	/// <summary>
	/// BuyWeaponFunction, SelectWeaponFunction and Update branch on which of the five category
	/// panels is active in the hierarchy.
	/// </summary>
	public GameObject HandGunsPanel, AssaultRiflesPanel,ShotGunsPanel,SubMachineGunsPanel,SnipersPanel,InsufficentPanel;


	/// <summary>
	/// Each array is indexed by weaponsInt - 1. Update touches elements 0 and 1 of every array and
	/// element 2 of AssaultRifles, so shorter arrays throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] HandGuns;
	public GameObject[] AssaultRifles;
	public GameObject[] ShotGuns;
	public GameObject[] SubMachineGuns;
	public GameObject[] Snipers;
	public GameObject SelectButton, BuyButton;
	/// <summary>
	/// The 1-based index of the weapon shown in the active category. The tab functions set it, and
	/// Update, BuyWeaponFunction and SelectWeaponFunction read it.
	/// </summary>
	private int weaponsInt;

	public GameObject DeserteageFG,DesertEagleBG,MagnumFG,MagnumBG,AkFG,AKBG,M16FG,M16BG,SVCFG,SVCBG,Shot1FG,Shot1BG,Shot2FG,SHot2BG,SUb1FG,SUB1BG,SUB2FG,SUB2BG,Sniper1BG,Sniper1FG,Sniper2BG,Sniper2FG;
	/// <summary>
	/// PriceText and Selectbuttontext are rewritten every frame by Update, so values set elsewhere
	/// are overwritten.
	/// </summary>
	public Text DescriptionText, MoneyText, PriceText,Selectbuttontext;
	/// <summary>
	/// Stat bars set through fillAmount, which shows as a partial fill only on a UI Image of the
	/// Filled type.
	/// </summary>
	public Image power, rate, accuracy, clipsize;

	public Slider Volume;

	public Image autoon,autooff;

	public AudioSource ButtonSound;

	/// <summary>
	/// Shown by Update only when the weapon on display is the equipped one in its category; it is
	/// hidden otherwise.
	/// </summary>
	public GameObject PlayButton;
}
