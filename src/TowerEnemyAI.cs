/*
 * Moves an enemy with a NavMeshAgent between random points from allPos until the static
 * Gun.isFired becomes true. After that, if the enemy's root is tagged Enemy, it runs to the object
 * named by attackPos and switches animator states. On arrival it stops, faces the main camera and
 * activates firePoint. Each turn toward a target is a partial Slerp scaled by Time.deltaTime, so
 * it rotates only slightly per call.
 */
using UnityEngine;

public class TowerEnemyAI : MonoBehaviour {




	public  GameObject[] allPos;
	bool isPosChange;
	UnityEngine.AI.NavMeshAgent agent;
	public GameObject myAnimator ; 
	public GameObject firePoint;
	public string attackPos;
	Animator anim;

	// Use this for initialization
	void Start () 
	{
		agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
		anim = myAnimator.GetComponent<Animator>();
		int randomNumber;
		randomNumber = Random.Range(0,allPos.Length); 
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(allPos[randomNumber].transform.position - transform.position), Time.deltaTime * 1f);
		agent.destination = allPos[randomNumber].transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(!Gun.isFired){
			// A new waypoint is picked once within 1 unit of the current one, and the same point
			// can be picked again.
			if(agent.remainingDistance <= 1)
			{
				int randomNumber ;
				// The integer Range excludes the upper bound, so this picks any index of allPos.
				randomNumber = Random.Range(0,allPos.Length);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(allPos[randomNumber].transform.position - transform.position), Time.deltaTime * 1f);
				agent.destination = allPos[randomNumber].transform.position;
			}
			
		}
		
		
		else if(Gun.isFired && gameObject.transform.root.gameObject.tag == "Enemy"){
			
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(GameObject.Find("attack2").transform.position - transform.position), Time.deltaTime * 1f);
			// Each frame resets the speed to 3 and the destination to attackPos, so the arrival
			// branch below stops the agent again on every frame it stays within 1 unit.
			agent.speed = 3f;
			agent.destination = GameObject.Find(attackPos).transform.position;
			anim.SetBool("isFired", true);
			
			
			if(agent.remainingDistance <= 1){
				
				
				agent.speed = 0f;
				anim.SetBool("isReached", true);
				firePoint.SetActive(true);
				
				int randomNumber = Random.Range(0,3);
				
				
				transform.LookAt(Camera.main.transform.position);
				agent.destination = Camera.main.transform.position; 
				
				
			}
			
		}
	}
}
