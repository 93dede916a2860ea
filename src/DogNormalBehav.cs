using UnityEngine;

public class DogNormalBehav : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // On the first shot, an Enemy-tagged dog hands control to DogAi and disables itself, so
        // the switch happens once.
        if (Gun.isFired)
        {
            if (this.tag == "Enemy")
            {
                GetComponent<DogAi>().enabled = true;
                GetComponent<DogNormalBehav>().enabled = false;
            }
        }
	}
}
