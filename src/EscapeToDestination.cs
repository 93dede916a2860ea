using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Runs at speed 14 to humanHome and removes itself on arrival. It does not touch the mission
/// state.
/// </summary>
public class EscapeToDestination : MonoBehaviour {
	GameObject destinationPoint;
	NavMeshAgent agent;
	
	bool isGameStart;
	
	Animator anim;
	// Use this for initialization
	void Start () {
		isGameStart = false;
		anim = GetComponent<Animator> ();

		anim.SetBool("isFired",true);

		// Delays the arrival check so remainingDistance is not read before a path exists.
		Invoke ("GameStarterMethod", 1);
		
		agent = GetComponent<NavMeshAgent>();
		destinationPoint = GameObject.Find("humanHome");
		agent.speed = 14f;
		
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(destinationPoint.transform.position - transform.position), Time.deltaTime * 1);
		
		agent.destination = destinationPoint.transform.position;
		
	}// start ends
	
	// Update is called once per frame
	void Update () {
		// Coming within 3 units counts as arrival.
		if (isGameStart && agent.remainingDistance <= 3) {
			
			Destroy(gameObject);
		}//if ends
	}// update ends
	
	
	void GameStarterMethod()
	{
		isGameStart = true;
	}// function ends


}// class ends
