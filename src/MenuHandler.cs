/*
 * Holds the main menu's inspector-assigned panels, buttons, gun models and ad unit ids, which
 * MenuButtonClicks reads in its Start. Awake clears the WinningMassage preference and polls once a
 * second to show an interstitial as soon as one is ready. Start sets up the banner, requests an
 * interstitial and resets the weapon carousel index.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {

	/// <summary>
	/// Order matters: MenuButtonClicks uses the index as the carousel position, with 0 the default
	/// gun and 1 to 3 the guns the Buy button records.
	/// </summary>
	public GameObject[] myGuns;
	public GameObject MainMenuPanel;
	public GameObject ExitDialogPanel;
	public GameObject SettingPanel;
	public GameObject weaponsPanel;
	//store
	public GameObject storeCommonPanel;
	public GameObject DiamondPanel;
	public GameObject coinsPanel;
	//settigsPanelButtons
	public GameObject SoundOnBtn;
	public GameObject SoundOffBtn;
	public GameObject MusicOnBtn;
	public GameObject MusicOffBtn;
	public GameObject rightArrowBtn;
	public GameObject leftArrowBtn;
	public GameObject equipButton;
	public GameObject buyButton;

	[Space(10)]
	[Header("Banner ids")]
	public string ios_Banner_id;
	public string android_Banner_id;

	[Space(10)]
	[Header("Interstital ids")]
	public string android_Intersertial_id;
	public string ios_Intersertial_id;
	void Awake(){
		LockerUnclockerChecker();
		PlayerPrefs.SetString("WinningMassage",string.Empty);
		InvokeRepeating("ShowTime",1,1);
	}
	void ShowTime(){
				// Each tick either shows a ready interstitial and stops polling, so it appears at
				// most once per load of this object, or requests another.
				if(AdMob.isInterstitalReady()){
					AdMob.displayInterstital();
					CancelInvoke("ShowTime");
				}else{
					AdMob.requestInterstital(android_Intersertial_id,ios_Intersertial_id);
				}
	}
	// Use this for initialization
	void Start () {
		
		levelLoadingScc.isMenuShown=true;
		AdMob.createBanner(ios_Banner_id, android_Banner_id, AdMobBanner.SMART_BANNER, AdMobLocation.BOT_RIGHT);
		AdMob.requestInterstital(android_Intersertial_id,ios_Intersertial_id);
		AdMob.hideBanner(false);
		// Runs on each menu load, so returning to this scene always starts the carousel at gun 0.
		MenuButtonClicks.rightArrowNo=0;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void LockerUnclockerChecker(){

	}
}
