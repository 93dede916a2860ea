/*
 * Builds a level whenever this component is enabled. It activates the level data, moves the player
 * to the start pose, sets the fog colour and spawns the hut enemy at two hut positions. Each
 * re-enable repeats this and spawns again.
 */
using UnityEngine;

public class Level4Spawner : MonoBehaviour {
	Color n_Col;
	public GameObject lvlData;
	public GameObject player;
	public GameObject newPosition;

	public GameObject hut_enemy;
	public GameObject hut1Pos;
	public GameObject hut2Pos;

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

		// Scaling hut_enemy before Instantiate makes both copies come out at 0.4, and the new
		// scale stays on hut_enemy itself.
		hut_enemy.transform.localScale = new Vector3 (0.4f, 0.4f, 0.4f);
		allPos = GameObject.FindGameObjectsWithTag ("EnemyGenPos");
		arr = new int[3];

		CreateAnimals (3);
		
	}// on end
	// Update is called once per frame
	void Update () {
	
	}// update ends

	void CreateAnimals(int currLevel)
	{

		// Spawns use identity rotation, not the hut markers' rotations.
		Instantiate (hut_enemy, hut1Pos.transform.position, Quaternion.identity);
		Instantiate (hut_enemy, hut2Pos.transform.position, Quaternion.identity);

	}// function ends

	void AssignValuesInArray(int levelNumber)
	{
		int num;
		int	index = 0;
		
		while(index < levelNumber)
		{
			num = Random.Range(0, 3); // maximum enemy generator position
			bool isSame = false;
			for(int i = 0; i < levelNumber; i ++)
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
