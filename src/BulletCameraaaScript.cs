using UnityEngine;

/// <summary>
/// The bullet camera that Hit_Body spawns at FirePointt for the last enemy. It flies to target,
/// kills the frozen Hit_Body.bulletCamVictim and lets ScoreScript show the complete panel.
/// </summary>
public class BulletCameraaaScript : MonoBehaviour {

	public Vector3 target;
	public float speed = 50f;

	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);

		if(transform.position == target)
		{
			// Hit_Body froze the victim instead of damaging it, so its remaining hp is dealt here.
			if(Hit_Body.bulletCamVictim)
			{
				Status victimStatus = Hit_Body.bulletCamVictim.GetComponent<Status>();
				victimStatus.ApplyDamageByBody(victimStatus.hp, transform.forward, 0);
			}
			GameObject.Find("LevelHandler").GetComponent<ScoreScript>().isMissionCompleteAddsShown = true;
			Destroy(gameObject);
		}
	}
}
