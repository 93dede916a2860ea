using UnityEngine;

/// <summary>
/// Same setup as level 7: five half-scale my_Enemy copies at distinct spawn points.
/// </summary>
public class Level8Spawner : MonoBehaviour {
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
		Vector3 v = my_Enemy.transform.localScale;
		print (v);
		my_Enemy.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		player.transform.position = newPosition.transform.position;
		player.transform.rotation = newPosition.transform.rotation;
		RenderSettings.fogColor = new Color32(18, 62, 29, 255);
		
		allPos = GameObject.FindGameObjectsWithTag ("EnemyGenPos");
		arr = new int[5];
		
		AssignValuesInArray (5);
		CreateAnimals (5);
		
	}// on end
	// Update is called once per frame
	void Update () {
		
		
	}// update ends
	
	void CreateAnimals(int currLevel)
	{
		Instantiate (my_Enemy, allPos [arr [0]].transform.position, allPos [arr [0]].transform.rotation);
		Instantiate (my_Enemy, allPos [arr [1]].transform.position, allPos [arr [1]].transform.rotation);
		Instantiate (my_Enemy, allPos [arr [2]].transform.position, allPos [arr [2]].transform.rotation);
		Instantiate (my_Enemy, allPos [arr [3]].transform.position, allPos [arr [3]].transform.rotation);
		Instantiate (my_Enemy, allPos [arr [4]].transform.position, allPos [arr [4]].transform.rotation);
	}// function ends
	void AssignValuesInArray(int levelNumber)
	{
		int num;
		int	index = 0;
		
		while(index < levelNumber)
		{
			// Only the filled entries are compared, so the five picks come from 0 to 5. At least
			// six EnemyGenPos objects are needed. A levelNumber above 6 would never end.
			num = Random.Range(0, 6); // maximum enemy generator position
			bool isSame = false;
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
