/*
 * Sends this NavMeshAgent toward the object named "genPosition". Once the static Gun.isFired is
 * set, it sets the animator's isFired flag and hands control to EscapeToDestination by enabling it
 * and disabling this script.
 */
using UnityEngine;
using UnityEngine.AI;

public class MoveToCaveAI : MonoBehaviour {
	private GameObject destinationPoint;
	private NavMeshAgent agent ;
	bool isGameStart;
	private Animator anim;

	// Use this for initialization
	void Start () {
		isGameStart=false;
		 anim= GetComponent<Animator>();
		Invoke("GameStarterMethod",1);

		agent=GetComponent<NavMeshAgent>();
		destinationPoint=GameObject.Find("genPosition");
		// Slerp by Time.deltaTime turns only a small fraction toward the target, once; after that
		// the agent does the steering.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(destinationPoint.transform.position - transform.position), Time.deltaTime * 1);
			agent.destination=destinationPoint.transform.position;
		}
	
	// Update is called once per frame
	void Update () {
		// Because isFired is static, one shot switches every enemy running this script in the same
		// frame.
		if(Gun.isFired==true){
				anim.SetBool("isFired",true);
				GetComponent<EscapeToDestination>().enabled=true;
				GetComponent<MoveToCaveAI>().enabled=false;
				
			}
	}

	void GameStarterMethod(){
		isGameStart=true;
	}
	
}
