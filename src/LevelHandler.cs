/*
 * Holds scene references that other scripts read in their own Start after finding this object by
 * the name LevelHandler. On start it freezes the game with timeScale 0 until a button such as
 * btnMissionStart resumes it, restores audio volume and picks a random skybox. It also swaps the
 * single-fire and burst-fire buttons on request.
 */
using UnityEngine;
public class LevelHandler : MonoBehaviour {
	public GameObject Player;
	public GameObject fpsMain;
	
	public GameObject HudPanel;
	public GameObject PauseGamePanel;
	public GameObject MissionCompletePanel;
	public GameObject ObjectivePanel;	
	public GameObject congratulationsPanel;
	public GameObject FailedPanel;
	
	
	
	public GameObject gunView;
	
	public GameObject M24Gun;
	
	public GameObject SpBlack;
	public GameObject RedBlood;

	public GameObject playerHitImage;
	public GameObject btnFbShare;

	public GameObject btnSingleFire;
	public GameObject btnBurstFire;

	public Material[] allSkyBox;
	public GameObject sliderr;
	public GameObject zoomButton;

	void Awake()
	{
	}
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 0f;
		AudioListener.volume = 1f;
		
		
		// allSkyBox must hold at least one material; because integer Range excludes the upper
		// bound, every entry can be picked.
		RenderSettings.skybox = allSkyBox[Random.Range(0, allSkyBox.Length)];
		
		
		
		
		
		string currentMassage = PlayerPrefs.GetString("WinningMassage");
		if(currentMassage != string.Empty)
		{
		}
		
	}


	/// <summary>
	/// Burst mode hides the zoom button and enables BurstFiree; EnableSingleFireButton reverses the
	/// swap.
	/// </summary>
	public void EnableBurstFireButton(){
		btnSingleFire.SetActive (false);
		btnBurstFire.SetActive (true);
		zoomButton.SetActive (false);
		btnBurstFire.GetComponent<BurstFiree>().enabled = true;
	}

	public void EnableSingleFireButton(){
		btnSingleFire.SetActive (true);
		btnBurstFire.SetActive (false);
		zoomButton.SetActive (true);
		btnSingleFire.GetComponent<ButtonClicksForGamePlay>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
