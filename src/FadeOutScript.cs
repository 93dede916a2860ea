using UnityEngine;
using System.Collections;

public class FadeOutScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine("Fade");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Alpha drops by 0.01 each frame, so the fade lasts about 100 frames.
	/// </summary>
	IEnumerator Fade(){
		float alpha=1;
		while(alpha>=0){
			Color c=GetComponent<UILabel>().color;
			c.a=alpha;
			GetComponent<UILabel>().color=c;
			yield return null;
			alpha-=0.01f;
		}
	}
}
