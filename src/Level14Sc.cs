/*
 * On start, sets five preset enemies back to unit scale and activates them along with myData, so
 * enemies placed in the scene inactive or scaled appear at normal size.
 */
using UnityEngine;

public class Level14Sc : MonoBehaviour {

	public GameObject myData;
	public GameObject myEnemy1;
	public GameObject myEnemy2;
	public GameObject myEnemy3;
	public GameObject myEnemy4;
	public GameObject myEnemy5;
	// Use this for initialization
	void Start () {
		myEnemy1.transform.localScale = new Vector3(1f,1f,1f);
		myEnemy2.transform.localScale = new Vector3(1f,1f,1f);
		myEnemy3.transform.localScale = new Vector3(1f,1f,1f);
		myEnemy4.transform.localScale = new Vector3(1f,1f,1f);
		myEnemy5.transform.localScale = new Vector3(1f,1f,1f);

		myData.SetActive(true);
		myEnemy1.SetActive(true);
		myEnemy2.SetActive(true);
		myEnemy3.SetActive(true);
		myEnemy4.SetActive(true);
		myEnemy5.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
