using UnityEngine;

public class BurstFiree : MonoBehaviour {
    private bool isFiredPressed;

    // Use this for initialization
    void Start () {
        isFiredPressed = false;
	}
	
	// Update is called once per frame
	void Update () {
	    // Shoot runs once per frame while held, so the fire rate follows the frame rate.
	    if (isFiredPressed) {
            GameObject.Find("Player").GetComponent<GunHanddle>().Shoot();
            print("firing");
        }
	}

    /// <summary>
    /// True starts the repeated firing; false stops it.
    /// </summary>
    void OnPress(bool isPressed) {
        print(isPressed);
        isFiredPressed = isPressed;
    }
}
