using UnityEngine;

/// <summary>
/// The loading scene, build index 0. It opens the menu until the menu has been shown, and the
/// gameplay scene after that, which reads the level from "CurrentLevel".
/// </summary>
public class levelLoadingScc : MonoBehaviour {

	/// <summary>
	/// Set by MenuHandler.Start.
	/// </summary>
	public static bool isMenuShown;

	// Use this for initialization
	void Start () {
		if(!isMenuShown)
			Application.LoadLevel(1);
		else
			Application.LoadLevel(3);
	}
}
