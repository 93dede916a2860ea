/*
 * On start, activates the level objects, moves the player to PlayernewPos and spawns one enemy per
 * second at genPos while at most three are alive, up to six in total.
 */
using UnityEngine;

public class Level13Sc : MonoBehaviour {

	public GameObject level13Pos;
	public GameObject myEnemy;
	public GameObject genPos;
	public GameObject PlayernewPos;
	public GameObject myPlayer;

	// Use this for initialization
	void Start () {
		level13Pos.SetActive(true);
		genPos.SetActive(true);
		myPlayer.transform.position = PlayernewPos.transform.position;
		noOfEnemiesGenerated = 0;
		InvokeRepeating("StatusChecker", 0.2f, 1f);

	}

	int noOfEnemiesGenerated;
	int totalEnemiesToGenerate;
	// Update is called once per frame
	void Update () {



	}



	void StatusChecker()
	{
		GameObject[] activeEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		if(activeEnemies.Length <= 3)
		{
			// The cap is the literal 6, so once the counter reaches 6 no more enemies spawn,
			// although the check keeps running.
			if(noOfEnemiesGenerated < 6)
			{
				noOfEnemiesGenerated ++;
				Instantiate(myEnemy, genPos.transform.position, Quaternion.identity);
			}
		}
	}




}
