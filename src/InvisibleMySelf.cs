/*
 * Deactivates its own GameObject on request. In scene Level_300 it first re-enables player input
 * and the HUD and spawns one boss, and the isboss flag limits this to once per instance.
 */
using UnityEngine;

public class InvisibleMySelf : MonoBehaviour {
	public GameObject bossEnemy;
	bool isboss;
	GameObject lvlHandler ;
	GameObject myPlayer;
	GameObject HudPanel;

	// Use this for initialization
	void Start () {
		lvlHandler = GameObject.Find("LevelHandler");
		myPlayer = lvlHandler.GetComponent<LevelHandler>().Player;
		HudPanel = lvlHandler.GetComponent<LevelHandler>().HudPanel;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void DisableMee()
	{
		if(Application.loadedLevelName == "Level_300"){
			EnebaleBossEnemy();
			}
			
			gameObject.SetActive(false);

	}
	void EnebaleBossEnemy()
	{

		if(!isboss)
		{
			isboss = true;
			(myPlayer.GetComponent<FPSInputController>()).enabled = true;
			
			HudPanel.SetActive(true);
			
			
			GameObject[] allGens = GameObject.FindGameObjectsWithTag("EnemyGenPos");
			// Range(2,5) returns 2, 3 or 4, so a 3 uses the first generator and a 2 or 4 uses the
			// second; at least two objects tagged EnemyGenPos must exist.
			int r = Random.Range(2,5);
			if(r == 3)
			Instantiate(bossEnemy, allGens[0].transform.position, Quaternion.identity);
			else
				Instantiate(bossEnemy, allGens[1].transform.position, Quaternion.identity);
		}
	}




}
