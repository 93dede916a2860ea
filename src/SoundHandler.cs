using UnityEngine;

/// <summary>
/// Keeps the sound and music choices of the settings panel in "Sound" and "Music" (1 on, 0 off)
/// and shows the matching buttons. Music plays through the AudioSource on this object.
/// </summary>
public class SoundHandler : MonoBehaviour {

	MenuHandler menuObj;
	AudioSource musicSource;

	// Use this for initialization
	void Start () {
		menuObj = GetComponent<MenuHandler>();
		musicSource = GetComponent<AudioSource>();
		// The stored choices hold each time the menu loads.
		SetSound(PlayerPrefs.GetInt("Sound", 1) == 1);
		SetMusic(PlayerPrefs.GetInt("Music", 1) == 1);
	}

	/// <summary>
	/// Takes the clicked button's name: "soundOn", shown while sound is on, turns it off.
	/// </summary>
	public void toggleValueSound(string clicked)
	{
		SetSound(clicked == "soundOf");
	}

	/// <summary>
	/// Takes the new state: "musicOf" turns music off, "musicOn" turns it on.
	/// </summary>
	public void toggleValueMusic(string state)
	{
		SetMusic(state == "musicOn");
	}

	void SetSound(bool isOn)
	{
		PlayerPrefs.SetInt("Sound", isOn ? 1 : 0);
		menuObj.SoundOnBtn.SetActive(isOn);
		menuObj.SoundOffBtn.SetActive(!isOn);
	}

	void SetMusic(bool isOn)
	{
		PlayerPrefs.SetInt("Music", isOn ? 1 : 0);
		menuObj.MusicOnBtn.SetActive(isOn);
		menuObj.MusicOffBtn.SetActive(!isOn);
		if(isOn)
			musicSource.Play();
		else
			musicSource.Stop();
	}
}
