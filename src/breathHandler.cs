/*
 * Steadies the player's aim: clicking this button zeroes the FPSController's noiseX and noiseY,
 * disables the button and stops its animation. Ten seconds later startBreathing restores noise of
 * 0.1 and re-enables the button.
 */
using UnityEngine;

public class breathHandler : MonoBehaviour {
	
	UISprite breathbar;
	bool breathing;
	FPSController controller;
	// Use this for initialization
	void Start () 
	{
		breathing = true;
		controller = GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSController> ();
	}// start ends
	
	// Update is called once per frame
	void Update () 
	{
		// Holding H also zeroes the noise, and nothing in this class sets it back when H is
		// released.
		if (Input.GetKey (KeyCode.H)) {

			controller.noiseX = 0;
			controller.noiseY = 0;
		}
	}// update ends

	void OnClick()
	{
		Invoke ("startBreathing", 10);
		gameObject.GetComponent<UIButton> ().isEnabled = false;
		controller.noiseX = 0;
		controller.noiseY = 0;

		gameObject.GetComponent<Animation> ().Stop ();
	}


	void startBreathing()
	{
		controller.noiseX = 0.1f;
		controller.noiseY = 0.1f;
		gameObject.GetComponent<Animation> ().Play ();
		gameObject.GetComponent<UIButton> ().isEnabled = true;
	}

}// class ends
