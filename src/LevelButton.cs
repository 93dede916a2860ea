/*
 * Starts the chosen level when its button is clicked, but only if that level's lock sprite is
 * hidden. The lock sprites come from SelectionHandler.allLocks on the "LevelHandler" object.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour {
	GameObject handlerObj;
	GameObject[] allLocksSprite;
	// Use this for initialization
	void Start () {
		handlerObj=GameObject.Find("LevelHandler");
		allLocksSprite=handlerObj.GetComponent<SelectionHandler>().allLocks;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		// The button name is the 1-based level number: "3" checks allLocks[2], stores CurrentLevel
		// 3 and loads the next build index.
		int myLevelPosition=int.Parse(name);
		if(allLocksSprite[myLevelPosition-1].activeInHierarchy==false){
			PlayerPrefs.SetInt("CurrentLevel",myLevelPosition);
			Application.LoadLevel(Application.loadedLevel+1);

		}else{
			print("this round is locked");
		}
	}
}
