using UnityEngine;

public class ZoomOnStart : MonoBehaviour {
	


	// Use this for initialization
	bool flag;
	void Start () {
		// The mission starts zoomed in at field of view 10.
		Camera.main.fieldOfView = 10;
		flag = false;

	}// start ends
	

	// Update is called once per frame
	void Update () {
	
		if (flag == true) 
		{

			// Steps down 0.1 per frame only while the view is within 10 to 60. From 10, the first
			// step gives 9.9, and the next frame clears flag.
			if (Camera.main.fieldOfView <= 60 && Camera.main.fieldOfView >= 10) 
			{
				Camera.main.fieldOfView -= 0.1f;
				print ("Reducing field of view");
			}

			else
			{
				flag = false;
			}
		}

	}// update ends

	void OnClick()
	{
		if(name == "btnMissionStart")
		{
		Time.timeScale = 1;
		flag = true;
		}
	}

}// class ends
