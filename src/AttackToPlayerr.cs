/*
 * Turns this enemy into a stationary shooter. Start stops the NavMeshAgent, sets the animator to
 * its reached state and shows the fire point, then every frame eases its facing toward the gun
 * view held by the LevelHandler.
 */
using UnityEngine;
using UnityEngine.AI;

public class AttackToPlayerr : MonoBehaviour {
	
	GameObject[] attackPos;

	bool isPosChange;

	NavMeshAgent agent;

	public GameObject myAnimator;
	Animator anim;

	public GameObject firePoint;

	bool isGameStart;

	GameObject lvlHandler;
	GameObject gunView;

	// Use this for initialization
	void Start () {
	
		isGameStart= false;

		agent = GetComponent<NavMeshAgent> ();
		agent.speed = 0;

		anim = myAnimator.GetComponent<Animator> ();

		lvlHandler = GameObject.Find ("LevelHandler");
		gunView = lvlHandler.GetComponent<LevelHandler> ().gunView;

		anim.SetBool ("isReached",true);
		firePoint.SetActive (true);

		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(gunView.transform.position - transform.position), Time.deltaTime * 1);

	}// start ends
	
	// Update is called once per frame
	void Update () {
	
		// The Slerp step is Time.deltaTime, so at 60 fps each frame covers about 1/60 of the
		// remaining angle and the turn slows as it closes.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(gunView.transform.position - transform.position), Time.deltaTime * 1);

	}// update ends

}// class ends
