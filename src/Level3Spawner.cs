using UnityEngine;

/// <summary>
/// Moves the player to the level start and spawns three copies of my_Enemy at distinct spawn
/// points.
/// </summary>
public class Level3Spawner : MonoBehaviour {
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
		player.transform.position = newPosition.transform.position;
		player.transform.rotation = newPosition.transform.rotation;

		// The scale is set on my_Enemy itself, so the copies made below take it on.
		my_Enemy.transform.localScale = new Vector3(1,1,1);
		RenderSettings.fogColor = new Color32(18, 62, 29, 255);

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

		// The loop ends only if levelNumber is no more than the count of values Random.Range can
		// return.
		while(index < levelNumber)
		{
			num = Random.Range(0, 4); // maximum enemy generator position
			bool isSame = false;
			// Only the filled entries are compared, so the three picks come from 0 to 3, which
			// needs four EnemyGenPos objects.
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
