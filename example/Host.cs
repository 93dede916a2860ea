using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part: carries out the player's typed commands on the running scene and runs the
/// frames between them. Each command returns what it has to say, or null.
/// </summary>
public static class Host {

	/// <summary>
	/// The frame that takes the input, and one more, so that what it turned on has started before
	/// the next command.
	/// </summary>
	static string Frames()
	{
		Engine.Frame();
		Engine.Frame();
		return null;
	}

	public static string Execute(string line)
	{
		string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) return null;
		string arg = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts[0])
		{
			case "click": return Click(arg);
			case "press": return Send(arg, "OnPress", true);
			case "release": return Send(arg, "OnPress", false);
			case "key":
				KeyCode key;
				if (!Enum.TryParse(arg, true, out key)) return "No such key: " + arg;
				Input.PressKey(key);
				return Frames();
			case "look": return Look(arg);
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "Not a number of seconds: " + arg;
				Engine.Run(seconds);
				return null;
			case "show": return Show();
			case "quit":
				Engine.quit = true;
				return null;
			default: return "Unknown command: " + parts[0] + " (click, press, release, key, look, wait, show, quit)";
		}
	}

	/// <summary>OnClick to the active object of that name, unless its UIButton is disabled.</summary>
	public static string Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (!target) return "No active object named " + name;
		UIButton button = target.GetComponent<UIButton>();
		if (button && !button.isEnabled) return name + " is disabled";
		target.SendMessage("OnClick");
		return Frames();
	}

	public static string Send(string name, string message, bool value)
	{
		GameObject target = GameObject.Find(name);
		if (!target) return "No active object named " + name;
		target.SendMessage(message, value);
		return Frames();
	}

	/// <summary>Turns the aim, through the look input, onto the nearest active object with that name or tag.</summary>
	public static string Look(string nameOrTag)
	{
		Camera view = Camera.main;
		if (!view) return "No main camera";
		Vector3 from = view.transform.position;
		GameObject nearest = null;
		foreach (GameObject root in Engine.SceneRoots())
			nearest = Nearest(root.transform, nameOrTag, from, nearest);
		if (!nearest) return "No active object named or tagged " + nameOrTag;
		Vector3 want = nearest.transform.position - from;
		Vector3 have = view.transform.forward;
		float yaw = Yaw(want) - Yaw(have);
		if (yaw > 180) yaw -= 360;
		if (yaw < -180) yaw += 360;
		Input.SetAxis("Mouse X", yaw);
		Input.SetAxis("Mouse Y", Pitch(want) - Pitch(have));
		return Frames();
	}

	static GameObject Nearest(Transform t, string nameOrTag, Vector3 from, GameObject nearest)
	{
		if (!t.gameObject.activeSelf) return nearest;
		if ((t.name == nameOrTag || t.tag == nameOrTag)
			&& (!nearest || Vector3.Distance(from, t.position) < Vector3.Distance(from, nearest.transform.position)))
			nearest = t.gameObject;
		foreach (Transform child in t)
			nearest = Nearest(child, nameOrTag, from, nearest);
		return nearest;
	}

	static float Yaw(Vector3 v)
	{
		return (float)(Math.Atan2(v.x, v.z) * 180 / Math.PI);
	}

	static float Pitch(Vector3 v)
	{
		return (float)(Math.Atan2(v.y, Math.Sqrt(v.x * v.x + v.z * v.z)) * 180 / Math.PI);
	}

	/// <summary>The active scene, one line an object, with a label's text and a sprite's fill.</summary>
	public static string Show()
	{
		var text = new System.Text.StringBuilder("Scene " + Application.loadedLevel + " (" + Application.loadedLevelName + ")\n");
		foreach (GameObject root in Engine.SceneRoots())
			Show(root.transform, 1, text);
		return text.ToString().TrimEnd();
	}

	static void Show(Transform t, int depth, System.Text.StringBuilder text)
	{
		if (!t.gameObject.activeSelf) return;
		text.Append(new string(' ', 2 * depth)).Append(t.name);
		UILabel label = t.GetComponent<UILabel>();
		if (label && label.text != "") text.Append(" \"").Append(label.text.Replace("\n", " ")).Append('"');
		UISprite sprite = t.GetComponent<UISprite>();
		if (sprite) text.Append(" fill ").Append(sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
		text.Append('\n');
		foreach (Transform child in t)
			Show(child, depth + 1, text);
	}
}
