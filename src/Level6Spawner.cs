using UnityEngine;

/// <summary>
/// Moves the player to the level start and spawns three my_Enemy copies at 0.8 scale at distinct
/// spawn points.
/// </summary>
public class Level6Spawner : MonoBehaviour {
	Color n_Col;
	public GameObject lvlData;
	public GameObject player;
	public GameObject newPosition;

	public GameObject my_Enemy;

	GameObject[] allPos;

	int[] arr;
	// Use this for initialization
	void Start () {
	
	}// start ends
	void OnEnable()
	{
		lvlData.SetActive (true);
		my_Enemy.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
		player.transform.position = newPosition.transform.position;
		player.transform.rotation = newPosition.transform.rotation;
		RenderSettings.fogColor = new Color32(18, 62, 29, 255);

		// Indices up to 4 can be drawn, so at least five EnemyGenPos objects are needed.
		allPos = GameObject.FindGameObjectsWithTag ("EnemyGenPos");
		arr = new int[3];

		AssignValuesInArray (3);
		CreateAnimals (3);
		
	}// on end
	// Update is called once per frame
	void Update () {


	}// update ends

	void CreateAnimals(int currLevel)
	{
				Instantiate (my_Enemy, allPos [arr [0]].transform.position, allPos [arr [0]].transform.rotation);
				Instantiate (my_Enemy, allPos [arr [1]].transform.position, allPos [arr [1]].transform.rotation);
				Instantiate (my_Enemy, allPos [arr [2]].transform.position, allPos [arr [2]].transform.rotation);
	}// function ends

	void AssignValuesInArray(int levelNumber)
	{
		int num;
		int	index = 0;
		
		while(index < levelNumber)
		{
			num = Random.Range(0, 5); // maximum enemy generator position
			bool isSame = false;
			// Only the filled entries are compared, so the picks are three distinct values from 0
			// to 4.
			for(int i = 0; i < index; i ++)
			{
				if(arr[i] == num)
				{
					isSame = true;
					break;
				}
			}
			if(isSame)
			{
				continue;
			}
			arr[index] = num;
			index++;
		}
	}// function ends
}// class ends
