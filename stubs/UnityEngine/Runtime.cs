// Stand-in for Unity's Time, Input, Random, PlayerPrefs, Application, RenderSettings and WWW: time
// in frames of 1/30 s, input set by the host, repeatable random numbers, preferences kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape, H }

	public static class Time
	{
		public static float deltaTime;
		public static float unscaledDeltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>For the host: the key is down for the next frame.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); }

		/// <summary>For the host: the axis has this value for the next frame.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame()
		{
			keys.Clear();
			axes.Clear();
		}

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random(0);

		public static void InitState(int seed) { random = new System.Random(seed); }

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.magnitude <= 1) return v;
				}
			}
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString(string key, string value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		internal static int loadedLevelValue;
		internal static string loadedLevelNameValue = "";

		public static int loadedLevel { get { return loadedLevelValue; } }

		public static string loadedLevelName { get { return loadedLevelNameValue; } }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void Quit()
		{
			Console.WriteLine("Application quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color fogColor;
	}

	public class WWW
	{
		/// <summary>Form encoding: a space becomes '+'.</summary>
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}
}
