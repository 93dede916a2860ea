using UnityEngine;

/// <summary>
/// The last level's jeep. BossEnemyAI enables it when the boss reaches its point; it then drives
/// off along its forward.
/// </summary>
public class VehicleAII : MonoBehaviour {

	public float speed = 15f;

	// Update is called once per frame
	void Update () {
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
