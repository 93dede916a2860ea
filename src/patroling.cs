/*
 * Walks the agent between random objects tagged PointsTag and picks a new one when it is under 1
 * unit away. Once Gun.isFired is true and this object is tagged Enemy, it hands control to EnemyAI
 * by enabling that component and disabling itself.
 */
using UnityEngine;

public class patroling : MonoBehaviour {


	public float speed;
	GameObject[] patrolingPoinsts;
	
	UnityEngine.AI.NavMeshAgent agent;
	
	public string PointsTag;
	
	
	Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();

		// At least one object must carry PointsTag at start, or the random index below has nothing
		// to pick.
		patrolingPoinsts =  GameObject.FindGameObjectsWithTag(PointsTag);
		agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
		
		
		agent.destination = patrolingPoinsts[Random.Range(0,patrolingPoinsts.Length)].transform.position;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(agent.remainingDistance < 1){
		
			agent.destination = patrolingPoinsts[Random.Range(0,patrolingPoinsts.Length)].transform.position;
		}




		if (Gun.isFired == true && tag == "Enemy") {
			this.GetComponent<EnemyAI>().enabled = true;

			GetComponent<patroling>().enabled = false;
			


				
				}
		
	}
}
