/*
 * Drives the weapon shop screen. The selected index picks which model, spec sheet and outline
 * show, and CheckLockState decides between a price with Buy or a Select button; purchases deduct
 * from the CASH preference. Indices 0–9 belong to the assault tab, 10–14 to the sniper tab and
 * 15–17 to the coming-soon tab, and each tab or weapon button repeats the same
 * hide-all-then-show-one sequence. Ownership is stored per weapon as WEAPON plus the index, with 1
 * meaning owned. OnEnable restores the last choice and, for certain levels, may prompt toward an
 * upgrade.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WeaponSelectionManager : MonoBehaviour {

	public Text cashText;
	public Text priceText;
	public Text alertText;

	public GameObject weaponSelectionPanel;
	public GameObject levelPanel;
	public GameObject storePanel;
	public GameObject alertPanel;
	public GameObject loadingPanel;


	public GameObject assualtPanel;
	public GameObject sniperPanel;
	public GameObject comingSoonPanel;

	public Outline assualthButton;
	public Outline sniperButton;
	public Outline comingSoonButton;

	public GameObject selectButton;
	public GameObject buyButton;

	public GameObject[] weapons;
	public GameObject[] specs;
	public Outline[] outlines;

	int currentIndex;

	/// <summary>
	/// Indexed by weapon index, with 15 prices covering indices 0–14; CheckLockState returns before
	/// reading a price for 15–17.
	/// </summary>
	int[] weaponPrices = new int[]
	{
		0,
		4500,
		7500,
		10000,
		20000,
		25000,
		30000,
		40000,
		50000,
		60000,
		15000,

		30000,
		40000,
		50000,
		60000
	};						//prices

	void OnEnable()
	{
		// An unset preference reads as 0, so the first visit opens the assault tab on the starting
		// weapon.
		currentIndex = PlayerPrefs.GetInt ("SelectedWeaponIndex");

		HideAllSpecs ();
		specs [currentIndex].SetActive (true);

		HideAllWeapons ();
		weapons [currentIndex].SetActive (true);

		HideAllOutlines ();
		outlines [currentIndex].enabled = true;

		CheckLockState ();

		if (currentIndex >= 10 && currentIndex <= 14) 
		{
			comingSoonButton.enabled = false;

			sniperButton.enabled = true;
			assualthButton.enabled = false;

			ShowWeaponPanel (sniperPanel);
		}//IF

		else if (currentIndex >= 15 && currentIndex <= 17) 
		{
			comingSoonButton.enabled = true;

			sniperButton.enabled = false;
			assualthButton.enabled = false;

			ShowWeaponPanel (comingSoonPanel);
		}//ELSE IF

		else 
		{
			comingSoonButton.enabled = false;

			sniperButton.enabled = false;
			assualthButton.enabled = true;

			ShowWeaponPanel (assualtPanel);
		}//ELSE

		// For levels 3 and 4, if weapon 1 is not owned and cash covers its 4500 price, the alert
		// offers it; _YesButton then jumps to that weapon.
		if (PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (3) || PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (4)) 
		{
			if (!(PlayerPrefs.GetInt ("WEAPON1").Equals (1))) 
			{
				if (PlayerPrefs.GetInt ("CASH") >= weaponPrices [1]) 
				{
					alertText.text = "NOW YOU CAN BUY ANOTHER WEAPON, WANNA TRY ?";
					alertPanel.SetActive (true);
				}//IF
			}//IF
		}//IF

		// Levels 7 and 8 do the same for the sniper at index 10, priced 15000.
		if (PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (7) || PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (8)) 
		{
			if (!(PlayerPrefs.GetInt ("WEAPON10").Equals (1))) 
			{
				if (PlayerPrefs.GetInt ("CASH") >= weaponPrices [10]) 
				{
					alertText.text = "USE SNIPER TO CLEAR THIS LEVEL EASILY, WANNA TRY ?";
					alertPanel.SetActive (true);
				}//IF
			}//IF
		}//IF
	}//ONENABLE

	void OnDisable()
	{
		HideAllWeapons ();

		assualtPanel.SetActive (false);
		sniperPanel.SetActive (false);
		comingSoonPanel.SetActive (false);
	}//DISABLE

	void LateUpdate()
	{
		// Refreshed every frame so purchases and store top-ups show without an explicit update
		// call.
		cashText.text = "" + PlayerPrefs.GetInt ("CASH");
	}//LATE UPDATE

	void ShowPanel(GameObject panelToShow)
	{
		weaponSelectionPanel.SetActive (false);
		levelPanel.SetActive (false);
		storePanel.SetActive (false);
		loadingPanel.SetActive (false);

		panelToShow.SetActive (true);
	}//SHOW PANEL

	void ShowWeaponPanel(GameObject panelToShow)
	{
		assualtPanel.SetActive (false);
		sniperPanel.SetActive (false);
		comingSoonPanel.SetActive (false);

		panelToShow.SetActive (true);
	}//SHOW WEAPON PANEL

	/// <summary>
	/// Disabling the WeaponSelectionManager on the selection panel runs its OnDisable, which hides
	/// the models and tab panels, while the panel object stays active beneath the store;
	/// re-enabling it reruns OnEnable to rebuild the view from preferences.
	/// </summary>
	void ShowStorePanel()
	{
		if (weaponSelectionPanel.activeInHierarchy) 
		{
			weaponSelectionPanel.GetComponent<WeaponSelectionManager> ().enabled = false;
		}//IF
		storePanel.SetActive (true);
	}//SHOW STORE PANEL

	void HideAllWeapons()
	{
		for (int i = 0; i < weapons.Length; i++) 
		{
			weapons [i].SetActive (false);
		}//FOR
	}//HIDE ALL WEAPONS

	void HideAllSpecs()
	{
		for (int i = 0; i < specs.Length; i++) 
		{
			specs [i].SetActive (false);
		}//FOR
	}//HIDE ALL SPECS

	void HideAllOutlines()
	{
		for (int i = 0; i < outlines.Length; i++) 
		{
			outlines [i].enabled = false;
		}//FOR
	}//HIDE ALL OUTLINES

	void CheckLockState()
	{
		// Weapon 0 is marked owned on every check, so the starting weapon always shows Select.
		PlayerPrefs.SetInt ("WEAPON0", 1);

		// The coming-soon entries show neither button and no price, which also keeps weaponPrices
		// from being read past its last index.
		if (currentIndex == 15 || currentIndex == 16 || currentIndex == 17) 
		{
			priceText.text = string.Empty;
			selectButton.SetActive (false);
			buyButton.SetActive (false);
		}//IF

		else if (PlayerPrefs.GetInt ("WEAPON" + currentIndex).Equals (0)) 
		{
			priceText.text = "$" + weaponPrices [currentIndex];
			selectButton.SetActive (false);
			buyButton.SetActive (true);
		}//IF

		else 
		{
			priceText.text = string.Empty;
			selectButton.SetActive (true);
			buyButton.SetActive (false);
		}//ELSE
	}//CHECK LOCK STATE

	public void _WeaponSelectButton(int index)
	{
		MusicController.Instance.PlayButtonSound ();

		currentIndex = index;

		// Saved immediately, even for a locked weapon, so reopening the screen returns to the last
		// weapon viewed.
		PlayerPrefs.SetInt ("SelectedWeaponIndex", currentIndex);

		CheckLockState ();

		HideAllSpecs ();
		specs [index].SetActive (true);

		HideAllWeapons ();
		weapons [index].SetActive (true);

		HideAllOutlines ();

		outlines [index].enabled = true;
	}//WEAPON SELECT BUTTON

	public void _SelectButton()
	{
		MusicController.Instance.PlayButtonSound ();

		PlayerPrefs.SetInt ("SelectedWeaponIndex", currentIndex);

		ShowPanel (loadingPanel);
	}//SELECT BUTTON

	public void _BuyButton()
	{
		MusicController.Instance.PlayButtonSound ();

		// Example: with 5000 cash and weapon 1 at 4500, the weapon is marked owned, cash drops to
		// 500 and CheckLockState swaps Buy for Select; with less cash the store opens instead.
		if (PlayerPrefs.GetInt ("CASH") >= weaponPrices [currentIndex]) 
		{
			PlayerPrefs.SetInt ("WEAPON"+currentIndex, 1);

			PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - weaponPrices [currentIndex]);

			CheckLockState ();
		}//IF
		else
			ShowStorePanel ();
	}//BUY BUTTON

	public void _AssualtButton()
	{
		MusicController.Instance.PlayButtonSound ();
		currentIndex = 0;
		CheckLockState ();

		HideAllSpecs ();
		specs [currentIndex].SetActive (true);

		HideAllWeapons ();
		weapons [currentIndex].SetActive (true);

		HideAllOutlines ();

		outlines [currentIndex].enabled = true;

		ShowWeaponPanel (assualtPanel);
	}//ASSUALT BUTTON

	public void _SniperButton()
	{
		MusicController.Instance.PlayButtonSound ();
		currentIndex = 10;
		CheckLockState ();

		HideAllSpecs ();
		specs [currentIndex].SetActive (true);

		HideAllWeapons ();
		weapons [currentIndex].SetActive (true);

		HideAllOutlines ();

		outlines [currentIndex].enabled = true;

		ShowWeaponPanel (sniperPanel);

	}//SNIPER BUTTON

	public void _ComingSoonButton()
	{
		MusicController.Instance.PlayButtonSound ();
		currentIndex = 15;
		CheckLockState ();

		HideAllSpecs ();
		specs [currentIndex].SetActive (true);

		HideAllWeapons ();
		weapons [currentIndex].SetActive (true);

		HideAllOutlines ();

		outlines [currentIndex].enabled = true;

		ShowWeaponPanel (comingSoonPanel);

	}//COMING SOON BUTTON

	public void _BackWeaponButton()
	{
		MusicController.Instance.PlayButtonSound ();
		ShowPanel (levelPanel);
	}//BACK PRESSED

	public void _PlusButton()
	{
		MusicController.Instance.PlayButtonSound ();
		ShowStorePanel ();
	}//PLUS PRESSED

	/// <summary>
	/// Answers the OnEnable alert. The same level test chooses the sniper at index 10 for levels 7
	/// and 8 and weapon 1 otherwise, and only displays it without buying it.
	/// </summary>
	public void _YesButton()
	{
		MusicController.Instance.PlayButtonSound ();

		if (PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (7) || PlayerPrefs.GetInt ("SelectedLevelIndex").Equals (8)) 
		{
			currentIndex = 10;
			CheckLockState ();

			HideAllSpecs ();
			specs [currentIndex].SetActive (true);

			HideAllWeapons ();
			weapons [currentIndex].SetActive (true);

			HideAllOutlines ();
			outlines [currentIndex].enabled = true;

			ShowWeaponPanel (sniperPanel);
		}//IF
		
		else 
		{
			currentIndex = 1;
			CheckLockState ();

			HideAllSpecs ();
			specs [currentIndex].SetActive (true);

			HideAllWeapons ();
			weapons [currentIndex].SetActive (true);

			HideAllOutlines ();
			outlines [currentIndex].enabled = true;

			ShowWeaponPanel (assualtPanel);
		}//ELSE
	}
}//MANAGER
