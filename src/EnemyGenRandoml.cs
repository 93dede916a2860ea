/*
 * Spawns five Enemy copies at distinct, randomly chosen spawn points tagged "EnemyGenPos" when the
 * scene starts. AssignValuesInArray first fills arr with unique indices, and Start then uses
 * arr[0] to arr[4] to pick points from allPos.
 */
using UnityEngine;

public class EnemyGenRandoml : MonoBehaviour {
	private int[] arr;
	public GameObject Enemy;
	GameObject[] allPos;
	private GameObject objFinder;
	// Use this for initialization
	void Start () {
		arr=new int[5];
		AssignValuesInArray(5);
		allPos=GameObject.FindGameObjectsWithTag("EnemyGenPos");
		objFinder=GameObject.Find("LevelHandler");
		Instantiate(Enemy,allPos[arr[0]].transform.position,Quaternion.identity);
		Instantiate(Enemy,allPos[arr[1]].transform.position,Quaternion.identity);
		Instantiate(Enemy,allPos[arr[2]].transform.position,Quaternion.identity);
		Instantiate(Enemy,allPos[arr[3]].transform.position,Quaternion.identity);
		Instantiate(Enemy,allPos[arr[4]].transform.position,Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void AssignValuesInArray(int levelNumber){
		int a;
		int counter=0;
		while(counter<levelNumber){
			// Range(0,6) on ints yields 0 to 5, so allPos needs at least six tagged objects. A
			// repeated value is drawn again without advancing counter, and levelNumber must stay
			// at most 5, the size of arr.
			a=Random.Range(0,6);
			bool isUsed=false;
			for(int v=0;v<counter;v++){
				if(arr[v]==a){
					isUsed=true;
					break;
				}
			}
			if(!isUsed){
				arr[counter]=a;
				counter++;
			}
		}
	}
}
