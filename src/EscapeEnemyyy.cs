using UnityEngine;
using UnityEngine.AI;
using System;

/// <summary>
/// Runs to a random DestinationPoint, and reaching it fails the mission.
/// </summary>
public class EscapeEnemyyy : MonoBehaviour {

	public GameObject myAnimator;

	GameObject[] destinationPoint;
	NavMeshAgent agent;
	
	bool isGameStart;

	Animator anim;

	public float runningSpeed;

	GameObject lvlHandler;
	ScoreScript scoreObj;

	// Use this for initialization
	void Start () {
		isGameStart = false;
		anim = myAnimator.GetComponent<Animator> ();

		anim.SetBool("isFired",true);

		// remainingDistance is read only after this 1 s delay, giving the agent time to compute a
		// path.
		Invoke ("GameStarterMethod", 1);
		
		agent = GetComponent<NavMeshAgent>();
		agent.speed = runningSpeed;
		
		destinationPoint = GameObject.FindGameObjectsWithTag ("DestinationPoint");

		// Integer Random.Range excludes the maximum, so with 3 points the index is 0, 1 or 2. At
		// least one DestinationPoint must exist.
		int index = UnityEngine.Random.Range (0, destinationPoint.Length);

		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(destinationPoint[index].transform.position - transform.position), Time.deltaTime * 1);
		
		agent.destination = destinationPoint [index].transform.position;

		lvlHandler = GameObject.Find ("LevelHandler");
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();

	}// start ends
	
	// Update is called once per frame
	void Update () {

		// This stays true every frame until the object is removed 3 s later, so the failure flag
		// is set repeatedly.
		if (isGameStart && agent.remainingDistance <= 3) {

			scoreObj.isMissionFailed = true;

			Destroy (gameObject, 3f);
		}//if ends
	}// update ends
	
	
	void GameStarterMethod()
	{
		isGameStart = true;
	}// function ends

}// class ends
