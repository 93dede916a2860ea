// Stand-in for the NGUI widgets the scripts use: a label's text and colour, a sprite's fill, and a
// button that can be disabled and runs the calls a scene wires to it when clicked.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1f;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
	public List<Action> onClick = new List<Action>();

	void OnClick()
	{
		if (!isEnabled) return;
		foreach (Action call in onClick) call();
	}
}
