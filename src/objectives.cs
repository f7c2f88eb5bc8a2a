/*
 * Fills the mission briefing panel with a title, story text, one or two objectives and a hint,
 * chosen by the level number that MainMenu stores in its static levelToLoad. Update rewrites the
 * text every frame, so the panel follows any change to that value at once. Values outside 1 to 15
 * match no branch and leave the texts as they were.
 */
using UnityEngine;
using UnityEngine.UI;
public class objectives : MonoBehaviour {

	/// <summary>
	/// Text fields filled by Update; obj2 is set to an empty string for levels that have only one
	/// objective.
	/// </summary>
	public Text obj1,obj2,hint,title,details;

	void Start () {
	
	}
	
	/// <summary>
	/// The fifteen checks are separate ifs that test the same value, so at most one runs per frame
	/// and none runs for an unknown level.
	/// </summary>
	void Update () {
	
		if(MainMenu.levelToLoad==1)
		{
			// Titles use two-digit numbers, so level 1 shows as "Level 01" and level 10 as "Level
			// 10".
			title.text="Level 01";
			// Briefings whose story ends with "Your Mission :" are followed by the objective
			// lines.
			details.text="Our helicoptor was Shot Down near the enemy's Headquaters, Its a miracle that you Survived, Their forces have been increased, Right now there isn't any way to get support " +
				"from HQ, You are on your Own !!! " +
					"Your Mission : ";

			obj1.text="1: kill both enemies ";
			obj2.text="2: Make your way to the location marked on map";
			hint.text="while crouched, enemies cannot hear you";
		}
		
		if(MainMenu.levelToLoad==2)
		{
			title.text="Level 02";
			details.text="There is a Alarm Tower closr to your location, That tower must be disabled before you can go any further in enemy territory, " +
				"Your Mission : ";


			obj1.text="1: kill the enemies guarding the alarm tower";
			obj2.text="2: disable the enemy's base alarm";
			hint.text="red barrels explode when shot, killing anyone around them in a small radius";
		}

		if(MainMenu.levelToLoad==3)
		{
			title.text="Level 03";
			details.text="Great job on disabling the Alarm, Now there are some Enemy soldiers on patrol, Get on top of Tower, Grab the Sniper and Eliminate them !!! " ;
			
			
			obj1.text="1: use sniper to kill the enemies coming towards your tower";
			// Clearing obj2 is needed because the fields keep their last text: after level 2 it
			// would still show level 2's second objective.
			obj2.text="";
			hint.text="bullets can be purchased during the gameplay";
		}

		if(MainMenu.levelToLoad==4)
		{
			title.text="Level 04";
			details.text="They way forward into the Enemy's Base is flooded, You'll have to go around, Expect Heavy resistance as enemy is now aware of your Location !!!";
			
			
			obj1.text="1: kill all the enemies guarding the Base";
			// Levels 3, 4, 8, 9, 10, 12, 13 and 14 have one objective each, and each of them
			// blanks obj2 the same way.
			obj2.text="";
			hint.text="red barrels explode when shot, killing anyone around them in a small radius";
		}
		
		if(MainMenu.levelToLoad==5)
		{
			title.text="Level 05";
			details.text="Few enemy soldiers have camped outside the HeadQuaters, They must be Eliminated before moving Forward, Your Mission !!! ";
			
			
			obj1.text="1: enemies are closeby, kill all of them";
			obj2.text="2: make your way to the destination marked on map";
			hint.text="while crouched, enemies cannot hear you";
		}
		
		if(MainMenu.levelToLoad==6)
		{
			title.text="Level 06";
			details.text="Enterance to the Enemy's HeadQuaters is close by, Eliminate the Soldiers guarding the HQ, and disable the alarm to get access to the HQ !!! ";
			
			
			obj1.text="1: kill the enemies that are guaring the base entrance";
			obj2.text="2: Disable the security alarm of the base";
			hint.text="red barrels explode when shot, killing anyone around them in a small radius";
		}
		
		if(MainMenu.levelToLoad==7)
		{
			title.text="Level 07";
			details.text="Great Job on reaching the HeadQuaters soldier, There is a Sniper tower Nearby, kill that sniper and Get to the position Marked on Map !!! ";
			
			
			obj1.text="1: make your way into the enemy headquaters";
			obj2.text="2: kill the guard on the tower";
			hint.text="use medical kits anytime to regain your health";
		}

		if(MainMenu.levelToLoad==8)
		{
			title.text="Level 08";
			details.text="Good Job, Now use your sniper and clear all the snipers on towers guarding the HQ !!! ";
			
			
			obj1.text="1: use sniper to clear the surrounding enymy sniper tower";
			obj2.text="";
			hint.text="bullets can be purchased during the gameplay";
		}
		

		if(MainMenu.levelToLoad==9)
		{
			title.text="Level 09";
			details.text="You are under attack by enemies in the HQ, Use sniper and quickly Eliminate all the Enemies Attacking you !!! ";
			
			
			// Long objective lines are put in as they are, so the obj1 field in the layout has to
			// wrap or fit this much text.
			obj1.text="1: enemy is aware of your presence in the base and advancing toward your tower, use sniper to kill all the enemies";
			obj2.text="";
			hint.text="bullets can be purchased during the gameplay";
		}
		

		if(MainMenu.levelToLoad==10)
		{
			title.text="Level 10";
			details.text="With the enemy Snipers gone, you can now freely move in thew HQ, go furthur in the HQ and eliminate the resistance in your way, !!! ";
			
			
			obj1.text="1: make your way into the building infront of you and eliminate all the resistance";
			obj2.text="";
			hint.text="red barrels explode when shot, killing anyone around them in a small radius";
		}
		

		if(MainMenu.levelToLoad==11)
		{
			title.text="Level 11";
			details.text="in the Middle Of HQ there is Command Center, it is heavily Guarded, Your Mission :  ";
			
			
			obj1.text="1: enemies are defending their command center, eliminate the forces";
			obj2.text="2: disable the communication system of the base";
			hint.text="red barrels explode when shot, killing anyone around them in a small radius";
		}
		

		if(MainMenu.levelToLoad==12)
		{
			title.text="Level 12";
			details.text="Next stronghold of enemy is the Armory, Make you way to the Armory, Your Mission : ";
			
			
			obj1.text="1: make you way to the enemy armory and eliminate anyone in your path";
			obj2.text="";
			hint.text="bullets can be purchased during the gameplay";
		}

		
		if(MainMenu.levelToLoad==13)
		{
			title.text="Level 13";
			details.text="Infirtrate the Armory and eliminate any Remaining Guards inside !!! ";
			
			
			obj1.text="1: clear the armory of the enemies";
			obj2.text="";
			hint.text="bullets can be purchased during the gameplay";
		}
		

		if(MainMenu.levelToLoad==14)
		{
			title.text="Level 14";
			details.text="Enemy has called for backup, It is vital to survive the incoming Enemies, Use your Sniper !!! ";
			
			
			obj1.text="1: enemy reinforcements are inbound, survive the incoming waves of enemies";
			obj2.text="";
			hint.text="bullets can be purchased during the gameplay";
		}
		

		if(MainMenu.levelToLoad==15)
		{
			title.text="Level 15";
			details.text="Good Job Soldier, The HQ is clear of enemies, Its time to get Back, Make your Way to The extraction Point !!! ";
			
			
			obj1.text="1: kill the enemies in you path";
			obj2.text="2: Make you way to the Helipad for Extraction";
			// Each branch sets all five fields, so whichever level runs last fully replaces the
			// panel's content.
			hint.text="use medical kits anytime to regain your health";
		}
	}
}
