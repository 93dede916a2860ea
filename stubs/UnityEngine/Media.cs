// Stand-in for Unity's animation, sound, camera and rendering classes: they keep what they were
// told, for the scripts and the tests to read back; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public readonly List<string> triggers = new List<string>();
		public float speed = 1f;

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name)
		{
			bool v;
			return bools.TryGetValue(name, out v) && v;
		}

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		public bool isPlaying;

		public void Play() { isPlaying = true; }

		public void Play(string animation)
		{
			clip = animation;
			isPlaying = true;
		}

		public void CrossFade(string animation) { Play(animation); }

		public void Stop() { isPlaying = false; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool isPlaying;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
			played.Add(clip);
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				// This takes the first active object with the tag, even if its Camera is disabled
				// or missing. Unity looks only at enabled cameras.
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class LineRenderer : Component
	{
	}
}
