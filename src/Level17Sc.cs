/*
 * On start, activates the level data, moves the player to newPosition and swaps the dummy bomb and
 * laptop for the real ones by deactivating one pair and activating the other.
 */
using UnityEngine;

public class Level17Sc : MonoBehaviour {

	public GameObject lvlData;
	public GameObject dummyLaptop;
	public GameObject realLaptop;
	public GameObject realBomb;
	public GameObject dummyBomb;
	public GameObject newPosition;
	public GameObject myPlayer;

	// Use this for initialization
	void Start () {
		lvlData.SetActive(true);
		myPlayer.transform.position = newPosition.transform.position;
		dummyBomb.SetActive(false);
		dummyLaptop.SetActive(false);

		realBomb.SetActive(true);
		realLaptop.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
