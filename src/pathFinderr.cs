/*
 * Moves the object toward each waypoint in turn, switching to the next once closer than the
 * minimum distance and wrapping to the first after the last, while turning gradually to face its
 * travel direction.
 */
using UnityEngine;

public class pathFinderr : MonoBehaviour {

	private GameObject currentWayPoint;
	private int currentIndex;
	public float moveSpeed;
	public GameObject[] wayPoints = new GameObject[5];
	private float minimumDistance = 2.0f;

	// Use this for initialization
	void Start () {
		currentWayPoint = wayPoints [0];
		this.currentIndex = 0;

	}

	// Update is called once per frame
	void Update () {
		MoveTowardWaypoint ();
		if (Vector3.Distance (currentWayPoint.transform.position, transform.position) < minimumDistance) {
			currentIndex++;
			// With five waypoints, index 5 exceeds 4 and resets to 0, so the route loops.
			if (currentIndex > wayPoints.Length - 1) {
				currentIndex = 0;
			}
			currentWayPoint = wayPoints [currentIndex];
		}
	}

	void MoveTowardWaypoint () {
		Vector3 direction = currentWayPoint.transform.position - transform.position;
		Vector3 step = direction.normalized * moveSpeed * Time.deltaTime;
		transform.position += step;
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), 1.0f * Time.deltaTime);
	}
}
