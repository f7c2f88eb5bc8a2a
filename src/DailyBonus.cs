using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// The streak count lives in PlayerPrefs key "d" (0 to 7); "PlayDate" and "time" hold timestamps
/// saved in the round-trip ("o") form, which reads back the same in any culture.
/// </summary>
public class DailyBonus : MonoBehaviour {
	public GameObject bonusPanel;
	public Text time;
	int mins;
	int secs;
	public GameObject[] text;
	public bool dayPast;
	public bool halfHourPassed;
	public static bool halfdaypassed;
	public int hrs;
	// Use this for initialization
	void Start () {
		mins=30;
		secs=60;
		hrs=12;
		halfdaypassed = false;
		halfHourPassed = false;
		// On first launch, seeds both timestamps and a zero streak so later parsing always finds a
		// date.
		if(PlayerPrefs.GetInt("first")!=1)
		{
		PlayerPrefs.SetString("PlayDate",DateTime.Now.ToString("o"));
		PlayerPrefs.SetString("time",DateTime.Now.ToString("o"));
		
		PlayerPrefs.SetInt("d",0);
		PlayerPrefs.SetInt("first",1);
		halfHourPassed = true;
		}
		dayCheck();
	
	}
	
	// Update is called once per frame
	void Update () {
		timeCheck();
		if(PlayerPrefs.GetInt("d")!=0)
		{
			// Shows the first d markers, so text needs at least seven entries once d reaches 7.
			for (int i = 0; i <= PlayerPrefs.GetInt("d")-1; i++) {
				text[i].SetActive(true);
			}
		}
	}
	public void Day(int dayNo)
	{
		switch(dayNo)
		{
		case 1:	
			if(PlayerPrefs.GetInt("d")==1)
			{
				text[0].SetActive(true);}
			break;
		case 2:	
			if(PlayerPrefs.GetInt("d")==2)
			{
				text[1].SetActive(true);}
			break;
		case 3:	
			if(PlayerPrefs.GetInt("d")==3)
			{
				text[2].SetActive(true);}
			break;
		case 4:	
			if(PlayerPrefs.GetInt("d")==4)
			{
				text[3].SetActive(true);}
			break;
		case 5:	
			if(PlayerPrefs.GetInt("d")==5)
			{
				text[4].SetActive(true);}
			break;
		case 6:	
			if(PlayerPrefs.GetInt("d")==6)
			{
				text[5].SetActive(true);}
			break;
		case 7:	
			if(PlayerPrefs.GetInt("d")==7)
			{
				text[6].SetActive(true);}
			break;

		}
	}

	public void timeCheck()
	{
	
		string oldDate = PlayerPrefs.GetString("time");//creating a variable to store old date and taking the new stored value from playPrefs
		DateTime oldDateDate = System.Convert.ToDateTime(oldDate);//here i'm converting the string "oldDate" to date formate
		DateTime currDate =DateTime.Now; // fetching  the current date
		TimeSpan difference = currDate.Subtract(oldDateDate);//finding the difference
		// The countdown runs mins minutes from "time" and stays at "0 : 0" once it ends.
		TimeSpan left = TimeSpan.FromMinutes(mins) - difference;
		if(left < TimeSpan.Zero) { left = TimeSpan.Zero; }
		if(hrs-difference.TotalHours>=0)
		{
			// 5 min 10 s elapsed shows "24 : 50".
			time.text=left.Minutes.ToString()+" : "+ left.Seconds.ToString();
		}
		else
		{
		}

		if(hrs-difference.TotalHours<=0)
		{
			halfHourPassed= true;
		}
	}
	public void dayCheck() // a function called day check which has no return type
	{
	string oldDate = PlayerPrefs.GetString("PlayDate");//creating a variable to store old date and taking the new stored value from playPrefs
	DateTime oldDateDate = System.Convert.ToDateTime(oldDate);//here i'm converting the string "oldDate" to date formate
	DateTime currDate =DateTime.Now; // fetching  the current date
	
	Debug.Log("LastDay: "+oldDateDate);
	Debug.Log("CurrDay: "+currDate);
	
	TimeSpan difference = currDate.Subtract(oldDateDate);//finding the difference
	
	// Days counts whole 24-hour periods, so a reward needs 24 to under 48 hours since PlayDate.
	if(difference.Days>0 &&difference.Days<=1)
	{
			Debug.Log("New Reward!");
			dayPast=true;
		string stringDate = currDate.ToString("o");
		PlayerPrefs.SetString("PlayDate",stringDate);
		bonusPanel.SetActive(true);
		// Each reward advances the streak by one; it stays at 7 once reached.
		if(PlayerPrefs.GetInt("d")==0)
		{PlayerPrefs.SetInt("d",1);}else if(PlayerPrefs.GetInt("d")==1)
		{PlayerPrefs.SetInt("d",2);}else if(PlayerPrefs.GetInt("d")==2)
		{PlayerPrefs.SetInt("d",3);}else if(PlayerPrefs.GetInt("d")==3)
		{PlayerPrefs.SetInt("d",4);}else if(PlayerPrefs.GetInt("d")==4)
		{PlayerPrefs.SetInt("d",5);}else if(PlayerPrefs.GetInt("d")==5)
		{PlayerPrefs.SetInt("d",6);}else if(PlayerPrefs.GetInt("d")==6)
		{PlayerPrefs.SetInt("d",7);}
		
			//here time stamp is saved and then the old one with the new one gets replaced
	} 
	else
	{
		dayPast=false;
	}
	// Two or more whole days resets the streak and restarts from now.
	if(difference.Days>1)
	{
		PlayerPrefs.SetString("PlayDate",DateTime.Now.ToString("o"));
		PlayerPrefs.SetInt("d",0);
	}	
	}

	public void On12HourCheck()
	{
	
		
		string oldDate = PlayerPrefs.GetString("time");//creating a variable to store old date and taking the new stored value from playPrefs
		DateTime oldDateDate = System.Convert.ToDateTime(oldDate);//here i'm converting the string "oldDate" to date formate
		DateTime currDate =DateTime.Now; // fetching  the current date
		TimeSpan difference = currDate.Subtract(oldDateDate);//finding the difference
		if(mins-difference.Minutes>=0&&secs-difference.Seconds>=0)
		{
			time.text=(mins-difference.Minutes).ToString()+" : "+ (secs-difference.Seconds).ToString();
		
		}
		else
		{
		}
		
		// Sets once the minutes component reaches 30.
		if(mins-difference.Minutes<=0)
		{
			halfdaypassed= true;
		}
	}

}
