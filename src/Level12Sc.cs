/*
 * Each time this object is enabled it activates three scene objects and a generator marker, resets
 * the spawn counters and starts a check once per second that spawns single enemies at genPos until
 * 10 have been made.
 */
using UnityEngine;

public class Level12Sc : MonoBehaviour {



	public GameObject humanHome1;
	public GameObject humanHome2;
	public GameObject humanHome3;
	
	
	
	public GameObject genPosition;
	public GameObject myEnemy;
	public GameObject genPos;
	
	void Awake()
	{
	}
	// Use this for initialization
	void Start () {
		
		
		

	}
	void OnEnable()
	{
		humanHome1.SetActive(true);
		humanHome2.SetActive(true);
		humanHome3.SetActive(true);
		
		genPosition.SetActive(true);
		
		
		totalEnemiesToGenerate = 10;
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
		
		// A spawn happens only while three or fewer objects are tagged Enemy; for example, with 2
		// alive and 9 already made, the tenth is created and later ticks spawn nothing.
		if(activeEnemies.Length <= 3)
		{
			if(noOfEnemiesGenerated < totalEnemiesToGenerate)
			{
				noOfEnemiesGenerated ++;
				Instantiate(myEnemy, genPos.transform.position, Quaternion.identity);
			}
		}
	}
	
	
	
	
}
