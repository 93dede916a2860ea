using UnityEngine;

/// <summary>
/// Plays the button and enemy fire sounds through this object's AudioSource while sound is on.
/// </summary>
public class SoundPlayerScript : MonoBehaviour {

	public AudioClip buttonClickSound;
	public AudioClip enemyFireSound;

	public void PlayButtonClickSound()
	{
		PlaySound(buttonClickSound);
	}

	public void PlayEnemyFireSound()
	{
		PlaySound(enemyFireSound);
	}

	void PlaySound(AudioClip clip)
	{
		// "Sound" is kept by SoundHandler; 0 means off.
		if(PlayerPrefs.GetInt("Sound", 1) == 1)
			GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
