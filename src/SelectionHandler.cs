/*
 * Runs the level-selection screen. On start it requests an interstitial if none is ready, hides
 * the banner, reads NoOfLevelsCleared (0 when unset) and hides the lock sprite of every unlocked
 * level. LevelButton and LevelSelectionButtonClicks read its public fields, and clickLevel starts
 * an unlocked level. Holding Escape returns to the previous build index.
 */
using UnityEngine;

public class SelectionHandler : MonoBehaviour {
	public GameObject myPanel;
	public GameObject[] allLevelsBtn;
	public GameObject[] allLocks;
	public GameObject rightArrowBtn;
	public GameObject leftArrowBtn;
	string isLevel3Clear;
	string isLevel5Clear;
	string isLevel6Clear;
	int clearLevelNumber;
	bool isPositionChanged;
	private float rightWayValue;
	private float leftWayValue;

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

		if(!AdMob.isInterstitalReady())
			AdMob.requestInterstital(android_Intersertial_id,ios_Intersertial_id);

		AdMob.hideBanner(true);

		isPositionChanged=false;
		Invoke("PositionCHangerr",5f);
		clearLevelNumber=PlayerPrefs.GetInt("NoOfLevelsCleared",0);
		ShowPreviousPathCompletly();
		DisbaleAllClearLevelsLock(clearLevelNumber);
		MoveToTheNextLevel(clearLevelNumber);
		PlayAnimationAccrdingToLevel(clearLevelNumber);
	}
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}
	void ShowPreviousPathCompletly(){
	}	
	void MoveToTheNextLevel(int currentLevel){
	}
	void PositionCHangerr(){
		isPositionChanged=true;

	}
	void PlayAnimationAccrdingToLevel(int c){
	}
	
	void MoveRight1(){
	}
	void MoveRight22(){
	}
	void MoveRight3(){
	}
	void MoveRight4(){
	}
	void DisbaleAllClearLevelsLock(int noOfLevelsClear){
		// Inclusive bound: with 2 levels cleared, allLocks[0] to allLocks[2] are hidden, opening
		// levels 1 to 3. allLocks therefore needs at least cleared + 1 entries.
		for(int u=0;u<=noOfLevelsClear;u++){
			allLocks[u].SetActive(false);
		}
	}
	public void clickLevel(GameObject me){
		// Name "4" checks allLocks[3]. An open level stores CurrentLevel 4, shows the interstitial
		// and loads build index 0, unlike LevelButton, which loads the next index.
		int myLevelPosition=int.Parse(me.name);
		if(allLocks[myLevelPosition-1].activeInHierarchy==false){
			PlayerPrefs.SetInt("CurrentLevel",myLevelPosition);
			AdMob.displayInterstital();
			Application.LoadLevel(0);
		}else{
			print("this round is locked");
		}

	}

}
