using UnityEngine;

/// <summary>
/// The explosive bullet that hitBody_Exx spawns after hiding fpsMain. It flies to target, then shows
/// fpsMain again.
/// </summary>
public class BulletExplosion : MonoBehaviour {

	public Vector3 target;
	public float speed = 50f;

	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);

		if(transform.position == target)
		{
			GameObject.Find("LevelHandler").GetComponent<LevelHandler>().fpsMain.SetActive(true);
			Destroy(gameObject);
		}
	}
}
