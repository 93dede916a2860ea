// Stand-in for UnityEngine.Transform: parent and children, world position and rotation through the
// parents, local scale and the facing directions.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// World position ignores the parents' localScale in this stub, unlike Unity, where a parent's
	/// scale also scales the offsets of its children.
	/// </summary>
	public sealed class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentValue; } }

		public Transform root { get { return parentValue ? parentValue.root : this; } }

		public Vector3 position
		{
			get { return parentValue ? parentValue.position + parentValue.rotation * localPosition : localPosition; }
			set { localPosition = parentValue ? Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position) : value; }
		}

		public Quaternion rotation
		{
			get { return parentValue ? parentValue.rotation * localRotation : localRotation; }
			set { localRotation = parentValue ? Quaternion.Inverse(parentValue.rotation) * value : value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Keeps the world position and rotation, as Unity does.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentValue) parentValue.children.Remove(this);
			parentValue = newParent;
			if (newParent) newParent.children.Add(this);
			position = p;
			rotation = r;
			Engine.Refresh(gameObject);
		}

		public Transform Find(string name)
		{
			// Matches a direct child's name only, whereas Unity's Transform.Find also accepts a
			// slash-separated path.
			foreach (Transform child in children)
				if (child.name == name && !child.destroyed) return child;
			return null;
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-6f) rotation = Quaternion.LookRotation(d);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public IEnumerator GetEnumerator()
		{
			return children.FindAll(c => !c.destroyed).GetEnumerator();
		}
	}
}
