/*
 * Scrolls the level-selection panel sideways when an arrow button is clicked. OnClick plays the
 * button animation, steps the shared page counter ArrowNo within 0 to 5, and starts MoveRight or
 * MoveLeft repeating. Each call nudges the panel 0.004 units and is counted in rightWayValue until
 * the step limit cancels it. Arrow buttons are shown or hidden from the panel's x position and
 * ArrowNo.
 */
using UnityEngine;

public class LevelSelectionButtonClicks : MonoBehaviour {
	private GameObject handlerObj;
	private GameObject selectionPanel;
	private GameObject rightArrow;
	private GameObject leftArrow;
	/// <summary>
	/// Static, so both arrow buttons share one page counter.
	/// </summary>
	public static int ArrowNo;
	private int clearLevelNumber;
	private SoundPlayerScript soundPlayerObj;
	private float rightWayValue;
	private float leftWayValue;
	

	// Use this for initialization
	void Start () {
		handlerObj=GameObject.Find("LevelHandler");
		selectionPanel=handlerObj.GetComponent<SelectionHandler>().myPanel;
		clearLevelNumber=PlayerPrefs.GetInt("NoOfLevelsCleared",13);
		soundPlayerObj=handlerObj.GetComponent<SoundPlayerScript>();
		rightArrow=handlerObj.GetComponent<SelectionHandler>().rightArrowBtn;
		leftArrow=handlerObj.GetComponent<SelectionHandler>().leftArrowBtn;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		soundPlayerObj.PlayButtonClickSound();

		if(name=="btnRightArrow"){
			GetComponent<Animation>().Play("anim_btnRightLeft");
			if(ArrowNo<5){ArrowNo++;}
			InvokeRepeating("MoveRight",0.001f,0.0001f);
		}else if(name=="btnLeftArrow"){
			GetComponent<Animation>().Play("anim_btnRightLeft");
			if(ArrowNo>0){ArrowNo--;};
			InvokeRepeating("MoveLeft",0.001f,0.0001f);
		}
	}
	void MoveRight(){
		if(ArrowNo>0){
			leftArrow.SetActive(true);
		}
		// rightWayValue counts calls for both directions and is reset on cancel; 355 moves of
		// 0.004 shift the panel about 1.42 units.
		rightWayValue+=1;
		if(rightWayValue<356){
		print(selectionPanel.transform.position.x);
		// Movement stops at x -7.062 even before the count runs out, and the right arrow hides
		// once x reaches about -7.04.
		if(selectionPanel.transform.position.x>=-7.062){
		Vector3 temp=new Vector3(-0.004f,0,0);
			selectionPanel.transform.position +=temp;
		}
		if(selectionPanel.transform.position.x<=-7.040947){
			rightArrow.SetActive(false);
		}
		}else{
			CancelInvoke("MoveRight");
			rightWayValue=0;
			}
	}
	void MoveLeft(){
		if(ArrowNo<5){
			rightArrow.SetActive(true);
		}
		rightWayValue+=1;
		if(rightWayValue<353){
			// Mirror bound: the panel moves right only while x is at most 0, and the left arrow
			// hides once x reaches -0.01. This direction stops after 352 moves.
			if(selectionPanel.transform.position.x<=0){
			Vector3 temp=new Vector3(0.004f,0,0);
			selectionPanel.transform.position +=temp;
			}
			if(selectionPanel.transform.position.x>=-0.01f){
				leftArrow.SetActive(false);
			}
		}else{
			CancelInvoke("MoveLeft");
			rightWayValue=0;
		}
	}




}
