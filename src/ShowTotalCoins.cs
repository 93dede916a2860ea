using UnityEngine;

public class ShowTotalCoins : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shows the saved coin count once at Start, 0 on a fresh install; later changes don't
		// update the label.
		int c=PlayerPrefs.GetInt("TotalCoins",0);
		GetComponent<UILabel>().text=c.ToString();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
