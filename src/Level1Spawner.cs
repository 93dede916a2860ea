using UnityEngine;

public class Level1Spawner : MonoBehaviour {
	public GameObject lvlData;
	public GameObject myEnemy;

	// Use this for initialization
	void Start () {
	
	}// start ends

	/// <summary>
	/// Runs when ScriptEnabler enables this script. It shows the level objects and the enemy at
	/// full scale.
	/// </summary>
	void OnEnable()
	{
		lvlData.SetActive (true);
		myEnemy.transform.localScale = new Vector3(1,1,1);
		myEnemy.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}// update ends
}// class ends
