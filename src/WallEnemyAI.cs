/*
 * Wanders the NavMesh by heading to random points within walkRadius of its position and picks
 * another when under two units remain. Once Gun.isFired is set on an Enemy-tagged object, it sets
 * the animator's isFired flag and hands over to AttackToPlayerr.
 */
using UnityEngine;

using UnityEngine.AI;
public class WallEnemyAI : MonoBehaviour {
	public float Speed = 3;

	public float walkRadius = 10;


	public GameObject myAnimator;
	Animator anim;

	public Vector3 targetPosition = Vector3.zero;

	public AudioClip[] footstepSound;

	public int timethink = 0;
	NavMeshAgent agent;
	// Use this for initialization
	void Start () {


		anim =	myAnimator.GetComponent<Animator>();
		agent = GetComponent<NavMeshAgent> ();
	 	agent.destination = GetRandomPointFromNavmesh ();


	}

	// Update is called once per frame
	void Update () {


		if(agent.remainingDistance < 2){


			agent.destination = GetRandomPointFromNavmesh();             

		}


		if (Gun.isFired == true && gameObject.tag == "Enemy"){


			anim.SetBool ("isFired", true);

			GetComponent<AttackToPlayerr>().enabled = true;
			GetComponent<WallEnemyAI>().enabled = false;
		}

	}
	public Vector3 GetRandomPointFromNavmesh()  {
		Vector3 randomPoint = Random.insideUnitSphere * walkRadius;
		randomPoint += transform.position;
		NavMeshHit hit;
		// Snaps the random point to the nearest NavMesh position within walkRadius; area mask 1
		// restricts the search to area 0, Walkable by default.
		NavMesh.SamplePosition(randomPoint, out hit, walkRadius, 1);
		return hit.position;
	}
}
