using UnityEngine;

/// <summary>
/// Moves the player to the level start, then spawns three enemies, each a random prefab, at
/// distinct spawn points.
/// </summary>
public class Level2Spawner : MonoBehaviour {
	Color n_Col;
	public GameObject lvl2Data;
	public GameObject player;
	public GameObject newPosition;

	public GameObject[] my_Enemy;

	GameObject[] allPos;

	int[] arr;
	// Use this for initialization
	void Start () {
	
	}// start ends

	void OnEnable()
	{
		lvl2Data.SetActive (true);
		player.transform.position = newPosition.transform.position;
		player.transform.rotation = newPosition.transform.rotation;
		for(int i = 0; i < my_Enemy.Length; i ++)
		{
			my_Enemy[i].transform.localScale = new Vector3(1,1,1);
		}

		RenderSettings.fogColor = new Color32(18, 62, 29, 255);

		allPos = GameObject.FindGameObjectsWithTag ("EnemyGenPos");
		arr = new int[3];

		AssignValuesInArray (3);
		CreateAnimals (3);

	}// on end
	// Update is called once per frame
	void Update () {
	
	}
	void CreateAnimals(int currLevel)
	{
		// Integer Random.Range excludes the maximum, so any prefab in my_Enemy can be picked.
		Instantiate (my_Enemy[Random.Range(0,my_Enemy.Length)], allPos [arr [0]].transform.position, allPos [arr [0]].transform.rotation);
		Instantiate (my_Enemy[Random.Range(0,my_Enemy.Length)], allPos [arr [1]].transform.position, allPos [arr [1]].transform.rotation);
		Instantiate (my_Enemy[Random.Range(0,my_Enemy.Length)], allPos [arr [2]].transform.position, allPos [arr [2]].transform.rotation);
	}// function ends

	/// <summary>
	/// Fills arr with levelNumber distinct spawn indices, retrying on repeats.
	/// </summary>
	void AssignValuesInArray(int levelNumber)
	{
		int num;
		int	index = 0;

		while(index < levelNumber)
		{
			num = Random.Range(0, 4); // maximum enemy generator position
			bool isSame = false;
			// Only the filled entries are compared, so any of 0 to 3 can be drawn. At least four
			// EnemyGenPos objects are needed.
			for(int i = 0; i < index; i ++)
			{
				if(arr[i] == num)
				{
					print("same");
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
