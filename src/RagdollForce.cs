/*
 * Gives every Rigidbody under this object, its own included, the same startingVelocity once at
 * Start, so a spawned ragdoll keeps moving.
 */
using UnityEngine;


public class RagdollForce : MonoBehaviour {

	public Vector3 startingVelocity = Vector3.zero;

	void Start () {

		Rigidbody[] Limb = gameObject.GetComponentsInChildren<Rigidbody>();
		
		foreach(Rigidbody rb in Limb){
		    
		    rb.velocity = startingVelocity;  

		}
		
	}
	
	
	// Update is called once per frame
	void Update () {

	}
	
	
}
