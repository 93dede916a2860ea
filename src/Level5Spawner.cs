using UnityEngine;

/// <summary>
/// Spawns two my_Enemy copies at random spawn points plus one hut_enemy at hutPos.
/// </summary>
public class Level5Spawner : MonoBehaviour {
	Color n_Col;
	public GameObject lvlData;
	public GameObject player;
	public GameObject newPosition;

	public GameObject my_Enemy;
	public GameObject hut_enemy;
	public GameObject hutPos;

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
		RenderSettings.fogColor = new Color32(18, 62, 29, 255);

		my_Enemy.transform.localScale = new Vector3 (1, 1, 1);
		allPos = GameObject.FindGameObjectsWithTag ("EnemyGenPos");
		// Three distinct indices are drawn, but only arr[0] and arr[1] place enemies.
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

		// The hut enemy faces world forward, not the marker's rotation.
		Instantiate (hut_enemy, hutPos.transform.position, Quaternion.identity);

	}// function ends

	void AssignValuesInArray(int levelNumber)
	{
		int num;
		int	index = 0;
		
		while(index < levelNumber)
		{
			num = Random.Range(0, 4); // maximum enemy generator position
			bool isSame = false;
			// Only the filled entries are compared, so the picks come from 0 to 3. At least four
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
