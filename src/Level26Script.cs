using UnityEngine;

public class Level26Script : MonoBehaviour {
	
	public GameObject myData;
	public GameObject[] allEnemies;
	// Use this for initialization
	void Start () {
		// myData is activated before the enemies in allEnemies.
		myData.SetActive(true);
		foreach(GameObject item in allEnemies){
			item.gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
