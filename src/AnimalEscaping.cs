using UnityEngine;

/// <summary>
/// Start and Update have empty bodies, so enabling or disabling this changes nothing.
/// </summary>
public class AnimalEscaping : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
