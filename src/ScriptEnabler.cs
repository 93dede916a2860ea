/*
 * In Awake, reads the saved level from PlayerPrefs (default 1), shows its mission brief and
 * enables the matching level component on this object. Below 12 the component is looked up by the
 * type name in allClasses. From 12 up, a fixed chain decides, and some branches also enable the
 * timer or replace the brief.
 */
using UnityEngine;

public class ScriptEnabler : MonoBehaviour {

	public UILabel missionBriefLabel;
	
	public string[] allMissionStatments;

	public string[] allClasses;
	
	void Awake () {

		int curLevel;
		curLevel = PlayerPrefs.GetInt ("CurrentLevel",1);

		// Arrays start at level 1, so level 1 uses entry 0; allMissionStatments needs at least
		// curLevel entries.
		missionBriefLabel.text = allMissionStatments [curLevel - 1];

		if (curLevel >= 12) {
			EnableRequiredLevelScript(curLevel);
		}
		else{
			EnableAppropriateScript(curLevel);
		}
	}// awake ends

	void Start () {

	}// start ends

	/// <summary>
	/// If allClasses[2] holds "Level3Spawner", level 3 enables that spawner, whose OnEnable then
	/// builds the level.
	/// </summary>
	void EnableAppropriateScript(int lvlNumber)
	{
		(GetComponent (allClasses [lvlNumber - 1]) as MonoBehaviour).enabled = true;
	}// function ends

	// Update is called once per frame
	void Update () {
	
	}// update ends

	void EnableRequiredLevelScript(int levelNo)
	{

		// Levels with no branch, such as 18 or 24, enable nothing beyond showing the brief.
		if (levelNo == 12) {
			GetComponent<Level12Sc>().enabled = true;
			GetComponent<TimerScript> ().enabled = true;
		}
		else if(levelNo == 13)
		{
			GetComponent<Level13Sc>().enabled = true;
		}
		else if(levelNo == 14)
		{
			GetComponent<Level14Sc>().enabled = true;
		}
		else if(levelNo == 15)
		{
			GetComponent<Level15Sc>().enabled = true;
		}
		else if(levelNo == 16)
		{
			GetComponent<Level16>().enabled = true;
		}
		else if(levelNo == 17)
		{
			GetComponent<Level17Sc>().enabled = true;
			GetComponent<TimerScript> ().enabled = true;
		}
		else if(levelNo == 22)
		{
			GetComponent<Level22Sc>().enabled = true;
			missionBriefLabel.text = "You can see the face of evil \nin the distance. \nKill what you see before \nbeing killed.";
		}
		else if(levelNo == 23)
		{
			GetComponent<Level23Sc>().enabled = true;
			missionBriefLabel.text = "Who let the dogs out! \nThey are vicious. \nDo not underestimate them. \nKill them.";
		}
		else if(levelNo == 26)
		{
			GetComponent<Level26Script>().enabled = true;
			missionBriefLabel.text = "The walls are heavily patrolled.";
		}
		else if(levelNo == 27)
		{
			GetComponent<Level27Sc>().enabled = true;
			missionBriefLabel.text = "They are huge in number and \nvery angry. \nDo not let their aggression \ntake over your commitment.";
		}
		else if(levelNo == 28)
		{
			GetComponent<Level28Script>().enabled = true;
			missionBriefLabel.text = "Towers will give you \ntheir last blow. \nThe best sniper shooter wins.";
		}
	}

}// class ends
