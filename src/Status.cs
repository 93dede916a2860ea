using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Health of an enemy soldier. Hit_Body damages it through ApplyDamageByBody and Hit_Head through
/// ApplyDamage on its RootObject.
/// </summary>
public class Status : MonoBehaviour
{
	public int hp = 100;

	public void ApplyDamage (int damage, Vector3 velosity, int deadIndex)
	{
		// Hits after death are ignored, so Dead runs only once.
		if (hp <= 0)
			return;

		hp -= damage;

		if (hp <= 0) {
			Dead (deadIndex);
		}
	}

	public void ApplyDamageByBody (int damage, Vector3 velosity, int deadIndex)
	{
		ApplyDamage (damage, velosity, deadIndex);
	}

	public void Dead (int index)
	{
		// Untagging removes the soldier from the Enemy lookups, which is how ScoreScript sees it
		// gone.
		GameObject root = transform.root.gameObject;
		root.tag = "Untagged";
		root.GetComponent<NavMeshAgent>().velocity = Vector3.zero;
		root.GetComponent<NavMeshAgent>().speed = 0;
		root.GetComponent<NavMeshAgent>().Stop(true);

		GetComponentInParent<Animator> ().SetTrigger ("death");

		// Destroys the whole root hierarchy after 5 s, leaving time for the death animation.
		Destroy(root, 5);
	}
}
