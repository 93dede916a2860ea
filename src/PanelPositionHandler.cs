using UnityEngine;

/// <summary>
/// Has no logic; adding or removing it changes no runtime behaviour.
/// </summary>
public class PanelPositionHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
