/*
 * On start, activates myData and moves the player to newPosition, then after 0.3 seconds KK
 * activates three preset enemies, so they appear only after the player is placed.
 */
using UnityEngine;

public class Level16 : MonoBehaviour {
	public GameObject myData;
	public GameObject myEnemy1;
	public GameObject myEnemy2;
	public GameObject myEnemy3;
	
	public GameObject newPosition;
	public GameObject myPlayer;

	// Use this for initialization
	void Start () {
		myData.SetActive(true);
		myPlayer.transform.position = newPosition.transform.position;
		Invoke("KK",0.3f);
	}

	// Update is called once per frame
	void Update () {
	
	}

	void KK()
	{
		myEnemy1.SetActive(true);
		myEnemy2.SetActive(true);
		myEnemy3.SetActive(true);
	}

}
