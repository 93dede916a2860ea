/*
 * Pushes its Rigidbody along its forward axis every frame, with gravity on. Status_bomb.Dead
 * enables it when a Hostage-tagged object dies, and its collisions and triggers only print
 * messages.
 */
using UnityEngine;

public class BombAI : MonoBehaviour {

    GameObject missileDestination;
    GameObject allAttackPosition;
    public string playerWall;
	// Use this for initialization
	void Start () {
        GetComponent<Rigidbody>().useGravity = true;
	}
	
	// Update is called once per frame
	void Update () {
        GetComponent<Rigidbody>().AddForce(transform.forward * 400);
	}

    void FixedUpdate()
    {
    }

    void OnCollisionEnter(Collision other)
    {
        print("OnCollisionEnter");
    }

    void OnTriggerEnter(Collider col)
    {
        print("OnTriggerEnter");
    }
}
