/*
 * Tracks a hostage's hit points; either ApplyDamage overload subtracts damage, and the
 * three-argument one also plays a hit animation and halts the agent while the hostage survives. At
 * zero, Dead stops the NavMeshAgent, fires one of two death triggers, destroys the root object
 * after five seconds and marks the level's ScoreScript mission as failed.
 */
using UnityEngine;
using UnityEngine.AI;
using System;

public class HealthHostage : MonoBehaviour
{
	public int hp = 100;
	public GameObject[] deadbody;
	public AudioClip[] hitsound;

	GameObject animaleHObj;

	Vector3 velositydamage;
	Animator anim;

	GameObject lvlHandler;
	GameObject fpsMain;
	ScoreScript scoreObj;

	AS_RagdollReplace ragdollReplace;
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();

		lvlHandler = GameObject.Find ("LevelHandler");
		fpsMain = lvlHandler.GetComponent<LevelHandler> ().fpsMain;
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();
	}

	public void ApplyDamage (int damage, Vector3 velosity)
	{
		// Once hp is at or below zero further hits return early, so damage cannot reach Dead
		// twice.
		if (hp <= 0)
			return;
		
		hp -= damage;
		velositydamage = velosity;
		

		if (hp <= 0) {
			Dead (UnityEngine.Random.Range (0, deadbody.Length));
		}
	}
	
	public void ApplyDamage (int damage, Vector3 velosity, int deadIndex)
	{
		if (hp <= 0)
			return;
		
		hp -= damage;


		if (hp > 0) {
			
			this.gameObject.GetComponent<Animation>().Play("getHit");
			gameObject.GetComponent<NavMeshAgent>().Stop(true);
			
			Invoke("RunAgain",1);
		}
		velositydamage = velosity;

		

		if (hp <= 0) {
			Dead (deadIndex);
		}
	}

	void RunAgain()
	{
	}// function ends

	public void Dead (int index)
	{
		this.gameObject.tag = "Untagged";
		this.gameObject.GetComponent<NavMeshAgent>().speed = 0;
		this.gameObject.GetComponent<NavMeshAgent>().Stop(true);
		
		int deathAnim;
		// Integer Range excludes 4, so the roll is 1, 2 or 3; only 2 picks "death", so "death2"
		// plays two times in three.
		deathAnim = UnityEngine.Random.Range (1, 4);

		if (deathAnim == 2) {
			anim.SetTrigger("death");
			print("1");
		}
		else{
			anim.SetTrigger("death2");
			print ("2");
		}

		// The root is destroyed, not just this object, so the whole hostage hierarchy goes after
		// five seconds.
		Destroy(gameObject.transform.root.gameObject, 5);

		scoreObj.isMissionFailed = true;

	}
	void TimeStabler()
	{
		Time.timeScale = 1;
	}
	/// <summary>
	/// Copies src's pose onto dst, then recurses into each child of dst that has a same-named
	/// direct child under src; unmatched children keep their pose.
	/// </summary>
	public void CopyTransformsRecurse (Transform src, GameObject dst)
	{

		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		if (ragdollReplace != null && ragdollReplace.GetComponent<Rigidbody>()) {
			ragdollReplace.GetComponent<Rigidbody> ().AddForce (velositydamage, ForceMode.Impulse);
		}

		foreach (Transform child in dst.transform) {


			Transform curSrc = src.Find (child.name);
            if (curSrc)
            {
                CopyTransformsRecurse(curSrc, child.gameObject);
            }
        }
	}

	void DeathSound()
	{
	}
}
