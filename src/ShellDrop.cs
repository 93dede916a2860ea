/*
 * Plays a random clip from Sounds and spawns ParticleHit for three seconds each time this object
 * collides.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class ShellDrop : MonoBehaviour
{
	public GameObject ParticleHit;
	public AudioClip[] Sounds;
	AudioSource audiosource;
	void Start ()
	{
		if (GetComponent<AudioSource> () != null && Sounds != null && Sounds.Length > 0) {
			audiosource = GetComponent<AudioSource> ();
		}
	}
	void Update ()
	{
		if (audiosource != null && Sounds != null && Sounds.Length > 0) {
			// Pitch follows the time scale so the sounds slow down in slow motion, but it never
			// drops below 0.5; at timeScale 0.1 the pitch is 0.5.
			audiosource.pitch = Time.timeScale;
			if (audiosource.pitch < 0.5f) {
				audiosource.pitch = 0.5f;
			}}}

	void OnCollisionEnter (Collision collision)
	{
		if (audiosource != null && Sounds != null && Sounds.Length > 0) {
			audiosource.PlayOneShot (Sounds [Random.Range (0, Sounds.Length)]);
		}





		if (ParticleHit) {
			GameObject go = Instantiate (ParticleHit, transform.position, transform.rotation);
			Destroy (go, 3);
		}
	}
}
