using UnityEngine;

/// <summary>
/// Turns the menu camera slowly about its vertical axis while enabled; btnWeapons disables it.
/// </summary>
public class CameraSmoothiness : MonoBehaviour {

	public float speed = 2f; // degrees a second

	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.Euler(0, speed * Time.deltaTime, 0) * transform.rotation;
	}
}
