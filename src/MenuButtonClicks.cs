/*
 * Handles every main-menu button through one OnClick that branches on the clicked object's name.
 * Start first caches panels, buttons and guns from the MenuHandler component on the "MenuHandler"
 * object. Most branches swap which panels are active; others load scenes, open store or mail
 * links, toggle sound through SoundHandler, or record a bought gun in PlayerPrefs. The weapon
 * carousel is driven by the static rightArrowNo: an arrow click hides the current gun, plays the
 * panel animation and shows the new gun 1.7 seconds later through RR or LL.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using System;

public class MenuButtonClicks : MonoBehaviour {
	private GameObject menuFinder;
	private GameObject MainMenuPanel;
	private GameObject exitDialogPanel;
	private GameObject SettingPanell;
	private GameObject WeaponsPanel;
	/// <summary>
	/// Shared by the Left and Right buttons, so both move the same carousel index;
	/// MenuHandler.Start resets it to 0.
	/// </summary>
	public static int rightArrowNo;
	private GameObject[] myAllGuns;
	//store
	private GameObject myStoreCommonPanel;
	private GameObject myDiamondPanel;
	private GameObject myCoinsPanel;
	private SoundHandler soundObj;
	private SoundPlayerScript soundPlayerObj;
	//settings
	GameObject SoundOnButton;
	GameObject SoundOffButton;
	GameObject MusicOnButton;
	GameObject MusicOffButton;
	GameObject rightArrowButton;
	GameObject leftArrowButton;
	GameObject buttonBuy;
	GameObject buttonEquip;
	// Use this for initialization

	void Start () {
		// A "MenuHandler" object with a MenuHandler component must be in the scene when Start
		// runs, or every later lookup fails.
		menuFinder=GameObject.Find("MenuHandler");
		MainMenuPanel=menuFinder.GetComponent<MenuHandler>().MainMenuPanel;
		exitDialogPanel=menuFinder.GetComponent<MenuHandler>().ExitDialogPanel;
		WeaponsPanel=menuFinder.GetComponent<MenuHandler>().weaponsPanel;
		myStoreCommonPanel=menuFinder.GetComponent<MenuHandler>().storeCommonPanel;
		myDiamondPanel=menuFinder.GetComponent<MenuHandler>().DiamondPanel;
		myCoinsPanel=menuFinder.GetComponent<MenuHandler>().coinsPanel;
		SettingPanell=menuFinder.GetComponent<MenuHandler>().SettingPanel;
		myAllGuns=menuFinder.GetComponent<MenuHandler>().myGuns;
		SoundOnButton=menuFinder.GetComponent<MenuHandler>().SoundOnBtn;
		SoundOffButton=menuFinder.GetComponent<MenuHandler>().SoundOffBtn;
		MusicOnButton=menuFinder.GetComponent<MenuHandler>().MusicOnBtn;
		MusicOffButton=menuFinder.GetComponent<MenuHandler>().MusicOffBtn;
		rightArrowButton=menuFinder.GetComponent<MenuHandler>().rightArrowBtn;
		leftArrowButton=menuFinder.GetComponent<MenuHandler>().leftArrowBtn;
		buttonBuy=menuFinder.GetComponent<MenuHandler>().buyButton;
		buttonEquip=menuFinder.GetComponent<MenuHandler>().equipButton;
		soundObj=menuFinder.GetComponent<SoundHandler>();
		soundPlayerObj=menuFinder.GetComponent<SoundPlayerScript>();


	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Each button carrying this script runs this check. The first one to act hides
			// MainMenuPanel at once, so the rest see it inactive and only one ad coroutine starts.
			if(MainMenuPanel.activeInHierarchy==true){
				StartCoroutine(ShowAdWhenReady());
				MainMenuPanel.SetActive(false);
				exitDialogPanel.SetActive(true);
			}
		}		
	}
	void OnClick(){
		soundPlayerObj.PlayButtonClickSound();
		if(name=="btnPlay"){
			// Asks AdMob to load an interstitial, then moves to the next build index.
			AdMob.requestInterstital("YOUR_ANDROID_INTERSTITIAL_ID","YOUR_IOS_INTERSTITIAL_ID");
			Application.LoadLevel(Application.loadedLevel+1);

		}else if(name=="btnOption"){
			MainMenuPanel.SetActive(false);
			SettingPanell.SetActive(true);
		}else if(name=="btnMail"){
			SendEmail();
		}else if(name=="btnBack"){
			MainMenuPanel.SetActive(true);
			SettingPanell.SetActive(false);

		}else if(name=="btnStore"){
			MainMenuPanel.SetActive(false);
			myStoreCommonPanel.SetActive(true);
			myDiamondPanel.SetActive(true);

		}else if(name=="btnBackWeapon"){
			// Reloading the scene restores its initial panels, and MenuHandler.Start puts
			// rightArrowNo back to 0.
			Application.LoadLevel(Application.loadedLevel);
			 
		}else if(name=="btnBackOption"){
			MainMenuPanel.SetActive(true);
			SettingPanell.SetActive(false);
		}else if(name=="btnExit"){
			StartCoroutine(ShowAdWhenReady());
			MainMenuPanel.SetActive(false);
			exitDialogPanel.SetActive(true);
		}else if(name=="btnWeapons"){
		
			// The camera script is switched off while the weapons panel is up, and gun 0 appears
			// 1.5 seconds later.
			GameObject.Find("MovingCamera").GetComponent<CameraSmoothiness>().enabled=false;
			MainMenuPanel.SetActive(false);
			WeaponsPanel.SetActive(true);
			Invoke("ShowDefaultGun",1.5f);
		}
		else if(name=="btnRight"){
			GameObject.Find("WarningLabel").GetComponent<UILabel>().text=string.Empty;
			print(name);
			// From 0, a click makes the index 1, hides gun 0 at once and shows gun 1 after 1.7
			// seconds. At 3 this button hides itself, so myAllGuns needs at least four entries.
			rightArrowNo+=1;
			print(rightArrowNo);
			myAllGuns[rightArrowNo-1].SetActive(false);
			Invoke("RR",1.7f);
				WeaponsPanel.GetComponent<Animation>().Play("anim_weaponPanel");
			if(rightArrowNo==1){
				leftArrowButton.SetActive(true);
				buttonEquip.SetActive(false);
				buttonBuy.SetActive(true);
				GameObject.Find("WarningLabel").GetComponent<UILabel>().text=string.Empty;

			}
			if(rightArrowNo==2){
				buttonEquip.SetActive(false);
				buttonBuy.SetActive(true);
			}
			if(rightArrowNo==3){
				gameObject.SetActive(false);
			}
		}
		else if(name=="btnLeft"){
			GameObject.Find("WarningLabel").GetComponent<UILabel>().text=string.Empty;
			print(name);
			// Mirror of btnRight: from 2 the index becomes 1, gun 2 hides and LL shows gun 1. The
			// price reads 15000 at index 1 and 32000 at index 2; at 0 this button hides itself,
			// Equip replaces Buy and both labels clear.
			rightArrowNo-=1;
			myAllGuns[rightArrowNo+1].SetActive(false);
			Invoke("LL",1.7f);
			GameObject.Find("priceLabel").GetComponent<UILabel>().text="15000";
			WeaponsPanel.GetComponent<Animation>().Play("anim_weaponPanel");
			if(rightArrowNo==2){
				rightArrowButton.SetActive(true);
				GameObject.Find("priceLabel").GetComponent<UILabel>().text="32000";
			}
			if(rightArrowNo==1){

				GameObject.Find("priceLabel").GetComponent<UILabel>().text="15000";
			}
			if(rightArrowNo<=0){
				gameObject.SetActive(false);
				rightArrowButton.SetActive(true);
				buttonEquip.SetActive(true);
				buttonBuy.SetActive(false);
				GameObject.Find("priceLabel").GetComponent<UILabel>().text=string.Empty;
				GameObject.Find("WarningLabel").GetComponent<UILabel>().text=string.Empty;
				

			}


		}
		else if(name=="soundOn"){
			// The sound buttons pass their own name to SoundHandler, while the music buttons pass
			// the opposite state name.
			soundObj.toggleValueSound("soundOn");
		}
		else if(name=="soundOf"){
				soundObj.toggleValueSound("soundOf");
		}
		else if(name=="musicOn"){
			soundObj.toggleValueMusic("musicOf");
		}
		else if(name=="musicOf"){
			soundObj.toggleValueMusic("musicOn");
		}
		else if(name=="btnRate"){

			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.universal.combat.shooter");
		}
		else if(name=="btnMore"){
			Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		}


		//exit and store
		//exit
		else if(name=="btnNo"){
			MainMenuPanel.SetActive(true);
			exitDialogPanel.SetActive(false);
			
		}else if(name=="btnYes"){
			print("yes");
			Application.Quit();
		}
		//store
		else if(name=="btnDiamond"){
			myDiamondPanel.SetActive(true);
			myCoinsPanel.SetActive(false);
		}else if(name=="btnCoins"){
			myCoinsPanel.SetActive(true);
			myDiamondPanel.SetActive(false);
		}else if(name=="btnEquip"){
			GameObject.Find("WarningLabel").GetComponent<UILabel>().text="Gun Selected";
		}else if(name=="btnBuy"){
			// Only guns 1 to 3 can be bought; the first of them found active gets the PlayerPrefs
			// key "<gun name>Available" set to 1. With gun 0 shown, nothing is stored.
			int availableCoins=PlayerPrefs.GetInt("TotalCoins",0);
			if(myAllGuns[1].activeInHierarchy==true){
				PlayerPrefs.SetInt(myAllGuns[1].name+"Available",1);
				GameObject.Find("WarningLabel").GetComponent<UILabel>().text="Gun Selected";
			
			}else if(myAllGuns[2].activeInHierarchy==true){
				PlayerPrefs.SetInt(myAllGuns[2].name+"Available",1);
				GameObject.Find("WarningLabel").GetComponent<UILabel>().text="Gun Selected";
			}else if(myAllGuns[3].activeInHierarchy==true){
				PlayerPrefs.SetInt(myAllGuns[3].name+"Available",1);
				print(myAllGuns[3].name);
				GameObject.Find("WarningLabel").GetComponent<UILabel>().text=" Assault Gun Selected";
			}
		}else if(name=="btnBackDiamond"){
			
			MainMenuPanel.SetActive(true);
			// Closes whichever store tab is open, together with the common store panel.
			if(myDiamondPanel.activeInHierarchy==true){
				myStoreCommonPanel.SetActive(false);
				myDiamondPanel.SetActive(false);
				}else{
				myStoreCommonPanel.SetActive(false);
				myCoinsPanel.SetActive(false);
			}
		}
		


	}
	void LoadingLevel1(){
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void LoadingLevelTwo(){
		Application.LoadLevel(Application.loadedLevel+2);
	}
	void LoadingLevelThree(){
		Application.LoadLevel(Application.loadedLevel+3);
	}
	void LoadingLevelFour(){
		Application.LoadLevel(Application.loadedLevel+4);
	}
	void GameStart(){
		Application.LoadLevel(Application.loadedLevel+1);
	}
	/// <summary>
	/// RR and LL both show the gun at the index current when they fire, so quick repeated clicks
	/// show only the latest gun.
	/// </summary>
	void RR(){
			myAllGuns[rightArrowNo].SetActive(true);
	}
	void LL(){
		myAllGuns[rightArrowNo].SetActive(true);
	}
	void ShowDefaultGun(){
		myAllGuns[0].SetActive(true);
	}
	/// <summary>
	/// Polls Unity Ads once per frame with no time limit and shows an ad as soon as one is ready.
	/// The coroutine ends early if this object is deactivated.
	/// </summary>
	IEnumerator ShowAdWhenReady() {
		// wait until isReady() returns true
		while (!Advertisement.IsReady())
			yield return null;
		
		// play the ad
		Advertisement.Show();
	}
	private void SendEmail(){

		string email = "games@studio.example";
		string subject = MyEscapeURL("send us Hidden Text to achieve Ipod");
		string body = MyEscapeURL("Hi\r\n");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	string MyEscapeURL (string url){
		return WWW.EscapeURL(url).Replace("+","%20");
	}


}
