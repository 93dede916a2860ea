using UnityEngine;

public class Level28Script : MonoBehaviour {

	// Use this for initialization
	public GameObject[] allEnemies;
	public GameObject PlayerNewPos;
	public GameObject myPlayer;
	void Start () {
		// The player is moved before the enemies are activated.
		myPlayer.transform.position = PlayerNewPos.transform.position;
		foreach(GameObject item in allEnemies){
			item.gameObject.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
