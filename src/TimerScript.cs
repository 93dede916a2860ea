using UnityEngine;

/// <summary>
/// Counts gameTime down each frame and marks the mission failed when it runs out.
/// </summary>
public class TimerScript : MonoBehaviour {

	GameObject lvlHandler;
	ScoreScript scoreObj;
	
	public UISprite timerBG;
	public UISprite redBG;
	
	public GameObject timerRing;
	public UILabel timerLabel;
	
	public float gameTime; // in seconds
	bool isGameOver;
	
	// Use this for initialization
	void Start () {
		isGameOver = false;

		timerBG.gameObject.SetActive (true);
		timerRing.SetActive (true);

		lvlHandler = GameObject.Find ("LevelHandler");
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();

	}// start ends
	
	// Update is called once per frame
	void Update () {
	
		// calculate time and check for Failure condition
		
		gameTime -= Time.deltaTime;
		// The cast truncates, so 3.9 s shows "3" and the red background appears at that point.
		int gTime = (int)gameTime;
		timerLabel.text = ""+gTime;
		
		if(gTime <= 3)
		{
			redBG.gameObject.SetActive(true);
			timerBG.gameObject.SetActive(false);
		}
		
		if (gTime <= 0 && isGameOver == false)
		{
			// The flag makes the failure fire once, even though gameTime keeps dropping below
			// zero.
			isGameOver = true;
			scoreObj.isMissionFailed = true;
		}
		
		
	}// update ends
}// class ends
