using UnityEngine;

/// <summary>
/// Holds a CheatObject reference and click and timer fields but runs no logic.
/// </summary>
public class CheatCodeScript : MonoBehaviour {
private int noOfClicks;
private float timerr;
private bool isClicked;
	// Use this for initialization
	public GameObject CheatObject;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
