/*
 * Decides a level's outcome and shows the end screens and ads. Start requests an AdMob
 * interstitial, caches objects from LevelHandler and starts two repeating checks:
 * GameStatusChecker every 0.5 seconds and AddsChecker every second. When no object is tagged Enemy
 * the level is won: the reward is given, the gun is hidden and progress is saved. For listed
 * scenes and levels, M then sets isMissionCompleteAddsShown after 4 seconds, and AddsChecker turns
 * that into the complete panel and an ad. When isMissionFailed is true, the fail panel follows
 * after 2 seconds.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Collections.Generic;
using GoogleMobileAds.Api;

public class ScoreScript : MonoBehaviour {
	
	
	public bool isMissionFailed;
	
	GameObject playerObj;
	
	GameObject objFinder ;
	
	GameObject HudPanell;
	GameObject MissionCompletePanel;
	GameObject FailedPanel ;

	GameObject gunView;
	
	GameObject m24Gunn;
	
	int loadedSceneNumber;
	int currentLevelNumber;

	TotalPointsScript pointScObj;

	public bool isMissionCompleteAddsShown;

	[Space(10)]
	[Header("Banner ids")]

	public string ios_Banner_id;
	public string android_Banner_id;
	
	[Space(10)]
	[Header("Interstital ids")]
	public string android_Intersertial_id;
	public string ios_Intersertial_id;

	// Use this for initialization
	void Start () {

		AdMob.requestInterstital (android_Intersertial_id, ios_Intersertial_id);

		isMissionCompleteAddsShown = false;
		isMissionFailed = false;

		InvokeRepeating("GameStatusChecker", 1f, 0.5f);

		loadedSceneNumber = Application.loadedLevel;

		objFinder = GameObject.Find("LevelHandler");
		HudPanell = objFinder.GetComponent<LevelHandler>().HudPanel;
		MissionCompletePanel =	objFinder.GetComponent<LevelHandler>().MissionCompletePanel;
		FailedPanel = objFinder.GetComponent<LevelHandler>().FailedPanel;
		playerObj = objFinder.GetComponent<LevelHandler>().Player;
		
		gunView = objFinder.GetComponent<LevelHandler>().gunView;
		
		m24Gunn = objFinder.GetComponent<LevelHandler>().M24Gun;

		pointScObj = objFinder.GetComponent<TotalPointsScript>();

		InvokeRepeating("AddsChecker", 1f,1f);


	}

	


	void Update () {

	}
	void GameStatusChecker()
	{
		GameObject[] remainingEnemies = GameObject.FindGameObjectsWithTag("Enemy");

		int noOfRemainingEnemies = remainingEnemies.Length;

		// The win is checked before the failure, so a level with no enemies left counts as won
		// even if isMissionFailed is also true.
		if(noOfRemainingEnemies <= 0)
		{
			
			
			currentLevelNumber = PlayerPrefs.GetInt("CurrentLevel", 1);
			
			playerObj.GetComponent<FPSController>().Aim(new Vector2(0f,0f));


			pointScObj.assignReward();
			HudPanell.SetActive(false);
			HidingGunMethod();
			UnlockNextLevel();
			
			
			// Only in these scenes and levels does this method schedule M, which is what lets
			// AddsChecker show the complete panel.
			if(Application.loadedLevelName == "MEP_Scene_03" || Application.loadedLevelName == "Level_19" ||currentLevelNumber == 12 ||currentLevelNumber == 13 ||currentLevelNumber == 15 || currentLevelNumber == 17 || currentLevelNumber == 23 || currentLevelNumber == 24 || currentLevelNumber == 29)
			{
				Invoke("M", 4f);

				
				CancelInvoke("GameStatusChecker");
			}
			
			
			// Both outcomes cancel the check, so each branch runs only once.
			CancelInvoke("GameStatusChecker");
		}
		 
		else if(isMissionFailed)
		{
			
			
			HudPanell.SetActive(false);
			HidingGunMethod();
			
			// The fail panel appears 2 seconds later; FailedMthod then shows an interstitial after
			// 1 more second and mutes audio after 2.
			Invoke("FailedMthod", 2f);
			
			
			CancelInvoke("GameStatusChecker");
			playerObj.GetComponent<FPSController>().Aim(new Vector2(0f,0f));
		}
		
		
		
	}
	
	void M()
	{
		isMissionCompleteAddsShown = true;
	}

	void HidingGunMethod()
	{
		(playerObj.GetComponent<FPSInputController>()).enabled = false;
		GameObject[] allGuns =GameObject.FindGameObjectsWithTag("myGuns");
		
		
		
		// Only guns that are active are touched; clearing Zooming leaves no zoomed view on while
		// input is off.
		foreach(GameObject gun in allGuns){
			if(gun.activeInHierarchy){
				print(gun.name);
				gun.GetComponent<Gun>().Zooming = false;
			}
		}
	}
	
	void MissionCompletedMethod()
	{
		Invoke("StopSoundMethod", 2f);
	}
	void FailedMthod()
	{
		Invoke("StopSoundMethod", 2f);
		Invoke("ShowMissionFailAdds", 1f);

		FailedPanel.SetActive(true);
	}
	
	
	void UnlockNextLevel()
	{
		currentLevelNumber = PlayerPrefs.GetInt("CurrentLevel",1);
		
		
		int lastLevelCleared = PlayerPrefs.GetInt("NoOfLevelsCleared", 0);
		
		
		
		// The stored count only grows: with 5 cleared and current level 3, 5 stays; with 3 cleared
		// and current level 4, 4 is stored.
		if(lastLevelCleared <= currentLevelNumber)
		{
			PlayerPrefs.SetInt("NoOfLevelsCleared", currentLevelNumber);
		}
	}
	void ShowIntersertialAdds()
	{
		
	}
	void StopSoundMethod()
	{
		AudioListener.volume = 0f;
	}

	void ShowMissionFailAdds()
	{
		AdMob.displayInterstital();
	}

	void AddsChecker()
	{
		if(isMissionCompleteAddsShown)
		{

			GameObject[] allGuns =GameObject.FindGameObjectsWithTag("myGuns");

			
			
			foreach(GameObject gun in allGuns){
				if(gun.activeInHierarchy){
					print(gun.name);
					gun.GetComponent<Gun>().enabled = false;
				}
			}

			print("Mission complete adds showed");
			MissionCompletePanel.SetActive(true);

			// Range(0,4) returns 0 to 3, so about one time in four (value 2) Unity Ads is used;
			// otherwise the AdMob interstitial is shown.
			int showAdds = UnityEngine.Random.Range(0,4);

			if(showAdds == 2){
				StartCoroutine(ShowAdWhenReady());
			}
			else{
				AdMob.displayInterstital();
			}


			// Cancelled the first time the flag is seen, so the panel and the ad are shown once.
			CancelInvoke("AddsChecker");
		}
	}

	IEnumerator ShowAdWhenReady()
	{
		// Polls once per frame until Unity Ads reports ready, and waits for as long as it does
		// not.
		while(!UnityEngine.Advertisements.Advertisement.IsReady())
		{
			yield return null;
		}
		
		UnityEngine.Advertisements.Advertisement.Show ();
	}
}
