/*
 * Animates a path sprite's fill from needToFillValueFrom toward needToFillValueTo by fillingAmount
 * each frame, then shows childSprite.
 */
using UnityEngine;

public class LevelSelectionPathHandler : MonoBehaviour {
	public UISprite path;
	public GameObject childSprite;
	public float needToFillValueFrom;
	public float needToFillValueTo;
	private float value;
	public float fillingAmount;
	// Use this for initialization
	void Start () {
		path.fillAmount=needToFillValueFrom;

	}
	
	// Update is called once per frame
	void Update () {
		// The write runs one step ahead of the check, so the fill can overshoot: from 0 to 0.5
		// with step 0.25 gives 0.25, 0.5 and 0.75, then childSprite activates. needToFillValueFrom
		// keeps growing after that.
		needToFillValueFrom+=fillingAmount;
		float myFillingAmount=path.fillAmount;
		if(myFillingAmount<=needToFillValueTo){
			path.fillAmount=needToFillValueFrom;
		}else if(myFillingAmount>=needToFillValueTo){
			childSprite.SetActive(true);
		}
	}
}
