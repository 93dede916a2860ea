/*
 * Handles taps on gameplay buttons. One instance sits on each button, and OnClick picks its action
 * by comparing the GameObject's name with fixed strings. Start finds the object named LevelHandler
 * and caches the panels, the player and the gun from it, so every branch that uses these fields
 * needs Start to have run first. Pause and resume switch Time.timeScale and the player's
 * FPSInputController together. Replay, next and home load scenes through Application.LoadLevel.
 */
using UnityEngine;

public class ButtonClicksForGamePlay : MonoBehaviour {
	
	
	
	
	GameObject  playerObj;
	GunHanddle  gunHandlerObj;


	GameObject objFinder ;

	GameObject objectivePanel;
	
		GameObject HudPanell;
	
		GameObject PausePanell;
	
		GameObject FailedPanelll ;
	
	
	
	
	
		GameObject gunView;
	
		GameObject m24Gunn;
	
		GameObject BloodImage ;
	
		GameObject BlackImage ;

		string currentSceneName;
	
	string isGun2Lock ;
	string isGun3Lock ;

	bool isGameStart;
	// Use this for initialization
	void Start () {
		isGameStart = false;
		objFinder = GameObject.Find("LevelHandler");
		HudPanell = objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj = objFinder.GetComponent<LevelHandler>().Player;
		gunHandlerObj = playerObj.GetComponent<GunHanddle>();
		PausePanell =	objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		FailedPanelll = objFinder.GetComponent<LevelHandler>().FailedPanel;
		objectivePanel = objFinder.GetComponent<LevelHandler>().ObjectivePanel;
		
		gunView = objFinder.GetComponent<LevelHandler>().gunView;
		
		m24Gunn = objFinder.GetComponent<LevelHandler>().M24Gun;
		
		BloodImage = objFinder.GetComponent<LevelHandler>().RedBlood;
		BlackImage = objFinder.GetComponent<LevelHandler>().SpBlack;
		
		
		isGun2Lock = PlayerPrefs.GetString("isGun2Locked","True");
		isGun3Lock = PlayerPrefs.GetString("isGun3Locked","True");
		
		currentSceneName = Application.loadedLevelName;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick()
	{
		// Each branch needs the exact GameObject name, so a button renamed in the scene no longer
		// triggers any action.
		if(name == "btnPause")
		{
			playerObj.GetComponent<GunHanddle>().ZoomOff();
			
			(playerObj.GetComponent<FPSInputController>()).enabled = false;
			HudPanell.SetActive(false);
			PausePanell.SetActive(true);
			HidingGunMethod();
			// A timeScale of 0 freezes scaled time and physics; btnResume, btnMissionStart,
			// btnReplay and btnHome set it back to 1.
			Time.timeScale = 0f;
		}
		else if(name == "btnMissionStart")
		{
			Time.timeScale = 1f;
			// In scene Level_300 the HUD stays hidden at mission start; InvisibleMySelf.DisableMee
			// shows it later in that scene.
			if(Application.loadedLevelName != "Level_300")
			HudPanell.SetActive(true);
			
			m24Gunn.SetActive(true);
			objectivePanel.SetActive(false);
		}
		else if(name == "btnNext")
		{

			// For example, a stored CurrentLevel of 4 becomes 5 before scene index 0 loads; with
			// no key saved, the default 1 becomes 2.
			int cl = PlayerPrefs.GetInt("CurrentLevel", 1);
			cl += 1;
			PlayerPrefs.SetInt("CurrentLevel", cl);
			Application.LoadLevel(0);

		}
		else if(name == "btnMore")
		{
			Application.OpenURL("https://store.example/apps/details?id=com.example.game");
		}
		else if(name == "btnReplay")
		{
			print(name);
			Time.timeScale = 1f;
			// Volume is restored because ScoreScript.StopSoundMethod sets it to 0 after a win or a
			// loss.
			AudioListener.volume = 1f;
			LoadedLevelNext();
		}
		else if(name == "btnRetry")
		{
			// Reloads without resetting timeScale or volume here; LevelHandler.Start in the
			// reloaded scene sets both.
			LoadedLevelNext();
		}
		else if(name == "btnHome")
		{
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			Application.LoadLevel(1);
		}
		else if(name == "btnResume")
		{
			Time.timeScale = 1f;
			(playerObj.GetComponent<FPSInputController>()).enabled = true;
			gunView.SetActive(true);
			PausePanell.SetActive(false);
			HudPanell.SetActive(true);
			m24Gunn.SetActive(true);
			print("rr");
		}
		else if(name  == "switchGun")
		{
			gunHandlerObj.SwitchGun();
		}
		else if(name  == "btnFire")
		{
			playerObj.GetComponent<GunHanddle>().Shoot();
		}
		else if(name  == "btnZoom")
		{
			playerObj.GetComponent<GunHanddle>().Zoom();
		}
		else if(name  == "btnNightVision")
		{
			(Camera.main.GetComponent<UltraRedRayCamera>()).enabled = !(Camera.main.GetComponent<UltraRedRayCamera>()).enabled;
		}
		
		
	}
	
	/// <summary>
	/// Disables player input, clears the M24 gun's Zooming flag and deactivates the gun; btnResume
	/// reactivates the same gun.
	/// </summary>
	void HidingGunMethod()
	{
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
		m24Gunn.GetComponent<Gun>().Zooming = false;
		m24Gunn.SetActive(false);
		
		
	}
	
	void LoadedLevelNext()
	{
		// Reloads the scene by its current build index, which restarts every script in it.
		Application.LoadLevel(Application.loadedLevel);
	}
	void LoadedLevelNextFrom5To6()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
}
