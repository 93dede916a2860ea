/*
 * Spawns up to 20 enemies one at a time. Every 0.3 seconds it checks whether fewer than two are
 * alive, and if so it places the next enemy at a random EnemyGenPos point.
 */
using UnityEngine;

public class Level27Sc : MonoBehaviour {


	public GameObject myData;

	public GameObject playerNewPos;
	public GameObject myPlayer;
	
	public GameObject myEnemy;
	int numberOfEnemiesGenerated;
	// Use this for initialization
	void Start () {
		myData.SetActive(true);
		numberOfEnemiesGenerated = 0;
		myPlayer.transform.position = playerNewPos.transform.position;	
		InvokeRepeating("GenerateEnemy", 0.2f, 0.3f);
	}

	// Update is called once per frame
	void Update () {
	
	}

	void GenerateEnemy()
	{
		GameObject[] allGens = GameObject.FindGameObjectsWithTag("EnemyGenPos");
		
		GameObject[] activeEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		int remainingEnemies = activeEnemies.Length;
		
		if(remainingEnemies < 2)
		{
			if(numberOfEnemiesGenerated < 20 )
			{
				numberOfEnemiesGenerated ++;
				// Integer Range excludes its upper bound, so any generator index can be chosen; at
				// least one EnemyGenPos object must exist when a spawn happens.
				Instantiate(myEnemy, allGens[Random.Range(0, allGens.Length)].transform.position, Quaternion.identity);
			}
		}
		
		
	}





}
