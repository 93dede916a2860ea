// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: scripts on a GameObject, their
// enabled flag, Invoke and InvokeRepeating on scaled time, and coroutines resumed once a frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObjectValue;
		internal bool awoken, started, enabledCalled;

		public GameObject gameObject { get { return gameObjectValue; } }

		public Transform transform { get { return gameObjectValue.transform; } }

		public override string name
		{
			get { return gameObjectValue.name; }
			set { gameObjectValue.name = value; }
		}

		public string tag
		{
			get { return gameObjectValue.tag; }
			set { gameObjectValue.tag = value; }
		}

		public T GetComponent<T>() where T : class { return gameObjectValue.GetComponent<T>(); }

		public Component GetComponent(string type) { return gameObjectValue.GetComponent(type); }

		public T[] GetComponentsInChildren<T>() where T : class { return gameObjectValue.GetComponentsInChildren<T>(); }

		public T GetComponentInParent<T>() where T : class { return gameObjectValue.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				Engine.Refresh(gameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal class Invocation
		{
			public string method;
			public double due;
			public float rate = -1;
		}

		internal readonly List<Invocation> invokes = new List<Invocation>();
		internal readonly List<KeyValuePair<IEnumerator, int>> coroutines = new List<KeyValuePair<IEnumerator, int>>();

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new Invocation { method = methodName, due = Engine.now + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, due = Engine.now + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Call(this, methodName, new object[0]));
		}

		/// <summary>
		/// This returns nothing in this stub, unlike Unity, where StartCoroutine returns a
		/// Coroutine. As in Unity, the routine runs to its first yield at once.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add(new KeyValuePair<IEnumerator, int>(routine, Engine.frame));
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
}
