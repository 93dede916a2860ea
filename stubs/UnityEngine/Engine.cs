// The engine stand-in's own part, for the host: the scene registry, the loading of a scene, the
// lifecycle of the scripts (Awake, OnEnable, OnDisable, Start, Update, found by name) and the call
// that runs one frame of 1/30 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static double now;
		internal static int frame;
		internal static int pendingLevel = -1;
		static bool building;
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();

		/// <summary>How many scenes have loaded, so that the host sees a reload too.</summary>
		public static int ScenesLoaded;

		/// <summary>Set by Application.Quit: the host stops.</summary>
		public static bool quit;

		public static void RegisterScene(int index, string name, Action build)
		{
			scenes[index] = new KeyValuePair<string, Action>(name, build);
		}

		/// <summary>Makes an object outside the scene: no look-up finds it and none of its scripts runs.</summary>
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.isPrefab = true;
			return go;
		}

		/// <summary>Destroys every object and builds the scene of that index at once.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects.ToArray()) Remove(go);
			objects.Clear();
			destroys.Clear();
			pendingLevel = -1;
			Application.loadedLevelValue = index;
			Application.loadedLevelNameValue = scenes[index].Key;
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject go in SceneObjects()) Refresh(go);
			ScenesLoaded++;
		}

		/// <summary>Runs one frame: Start, Update, invokes, coroutines, then destroys and a scene load.</summary>
		public static void Frame()
		{
			frame++;
			Time.unscaledDeltaTime = FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			var live = new List<Component>();
			foreach (GameObject go in SceneObjects())
				live.AddRange(go.components);
			foreach (Component c in live)
				if (Running(c) && !c.started)
				{
					c.started = true;
					Call(c, "Start", null);
				}
			foreach (Component c in live)
				if (Running(c) && c.started) Call(c, "Update", null);
			foreach (Component c in live)
			{
				var mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				foreach (MonoBehaviour.Invocation i in mb.invokes.ToArray())
				{
					if (i.due > now + 1e-6 || !mb.invokes.Contains(i) || mb.destroyed) continue;
					if (i.rate < 0) mb.invokes.Remove(i);
					else i.due = Math.Max(i.due + i.rate, now + 1e-5);
					Call(mb, i.method, null);
				}
				for (int k = 0; k < mb.coroutines.Count; k++)
				{
					var co = mb.coroutines[k];
					if (co.Value == frame || mb.destroyed) continue;
					if (!co.Key.MoveNext()) mb.coroutines.RemoveAt(k--);
				}
			}
			foreach (var d in destroys.ToArray())
			{
				if (d.Value > now + 1e-6) continue;
				destroys.Remove(d);
				if (d.Key is GameObject) Remove(d.Key as GameObject);
				else if (d.Key is Component)
				{
					var c = d.Key as Component;
					Disable(c);
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			Input.EndFrame();
			if (pendingLevel >= 0) LoadScene(pendingLevel);
		}

		/// <summary>Runs frames for that many seconds of frame time.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
		}

		/// <summary>For the host: the active objects at the top of the running scene.</summary>
		public static GameObject[] SceneRoots()
		{
			var roots = new List<GameObject>();
			foreach (GameObject go in SceneObjects())
				if (!go.transform.parent && go.activeSelf) roots.Add(go);
			return roots.ToArray();
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.inScene) yield return go;
		}

		static bool Running(Component c)
		{
			var b = c as Behaviour;
			return !c.destroyed && c.gameObject.activeInHierarchy && (b == null || b.enabledValue);
		}

		/// <summary>Awake once an object is active, OnEnable and OnDisable as scripts turn on and off.</summary>
		internal static void Refresh(GameObject go)
		{
			if (building || !go.inScene) return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.components.ToArray())
			{
				var b = c as Behaviour;
				if (b == null || b.destroyed) continue;
				if (active && !b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake", null);
				}
				if (active && b.enabledValue && !b.enabledCalled && b.awoken)
				{
					b.enabledCalled = true;
					Call(b, "OnEnable", null);
				}
				else if ((!active || !b.enabledValue) && b.enabledCalled) Disable(b);
				if (!active && b is MonoBehaviour) (b as MonoBehaviour).coroutines.Clear();
			}
			foreach (Transform child in go.transform.children.ToArray())
				Refresh(child.gameObject);
		}

		static void Disable(Component c)
		{
			if (!c.enabledCalled) return;
			c.enabledCalled = false;
			Call(c, "OnDisable", null);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in go.components)
			{
				Disable(c);
				c.destroyed = true;
			}
			go.destroyed = true;
			if (go.transform.parent) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Calls a method by name, private ones and those of base classes included.</summary>
		internal static object Call(object target, string method, object[] args)
		{
			int count = args == null ? 0 : args.Length;
			string key = target.GetType().FullName + "." + method + "/" + count;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found))
			{
				for (Type t = target.GetType(); t != null && found == null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == method && m.GetParameters().Length == count) found = m;
				methods[key] = found;
			}
			if (found == null) return null;
			try { return found.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}
	}
}
