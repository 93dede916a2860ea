using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Walks toward genPosition until Gun.isFired turns true, then hands over to AttackToPlayerr.
/// </summary>
public class EnemyMoveWithHostage : MonoBehaviour {

	GameObject destinationPoint;
	NavMeshAgent agent;
	
	bool isGameStart;

	public GameObject myAnimator;
	Animator anim;
	// Use this for initialization
	void Start () {
	
		isGameStart = false;

		anim = myAnimator.GetComponent<Animator> ();

		Invoke ("GameStarterMethod", 1);
		
		agent = GetComponent<NavMeshAgent>();
		destinationPoint = GameObject.Find("genPosition");

		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(destinationPoint.transform.position - transform.position), Time.deltaTime * 1);
		
		agent.destination = destinationPoint.transform.position;
		
	}// start ends
	
	// Update is called once per frame
	void Update () {

		if (isGameStart) {

		}//if ends


		// isFired is read through the class, so every instance sees the same value.
		if (Gun.isFired) {
			anim.SetBool("isFired",true);
			GetComponent <AttackToPlayerr> ().enabled = true;

			// Disabling this script stops its Update, so the handover happens once.
			GetComponent <EnemyMoveWithHostage> ().enabled = false;
		}
	}// update ends
	
	
	void GameStarterMethod()
	{
		isGameStart = true;
	}// function ends


}// class ends
