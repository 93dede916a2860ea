using UnityEngine;

public class ShowToCameraa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns only while the root is tagged Enemy. Once Dead untags the root, it stops turning.
        if (transform.root.tag == "Enemy")
        {
            transform.LookAt(Camera.main.transform.position);
        }
	}
}
