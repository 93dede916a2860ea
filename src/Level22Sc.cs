using UnityEngine;

public class Level22Sc : MonoBehaviour {
	public GameObject[] allEnemies;

	// Use this for initialization
	void Start () {
		// Activates every listed enemy; an empty array activates none.
		foreach (GameObject item in allEnemies) {
			item.gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
