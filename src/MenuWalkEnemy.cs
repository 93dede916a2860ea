/*
 * Makes a NavMeshAgent wander between objects tagged PointsTag. It picks a random one at start and
 * a new one whenever it is within one unit of its destination.
 */
using UnityEngine;
using UnityEngine.AI;
public class MenuWalkEnemy : MonoBehaviour {
	public float speed;
	GameObject[] patrolingPoinsts;
	private NavMeshAgent agent ;
	public string PointsTag;
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim= GetComponent<Animator>();
		
		patrolingPoinsts=GameObject.FindGameObjectsWithTag(PointsTag);
		agent=GetComponent<NavMeshAgent>();
		// At least one tagged object must exist, and a new pick may repeat the current point.
		agent.destination=patrolingPoinsts[Random.Range(0,patrolingPoinsts.Length)].transform.position;

	}
	
	// Update is called once per frame
	void Update () {
		
		if (agent.remainingDistance < 1)
		{
			agent.destination=patrolingPoinsts[Random.Range(0,patrolingPoinsts.Length)].transform.position;
		}
		
	}
	
	
}
