// Stand-in for Unity's physics, kept plain: sphere colliders for the ray of the kit's gun, and
// rigid bodies whose velocity changes with forces and moves them each frame. Nothing collides on
// its own; OnCollisionEnter and OnTriggerEnter come from whoever stands for a collision.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public float distance;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest active collider sphere that the ray enters.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				Collider c = go.GetComponent<Collider>();
				if (c == null) continue;
				Vector3 oc = c.transform.position - origin;
				float along = Vector3.Dot(oc, d);
				float off2 = Vector3.Dot(oc, oc) - along * along;
				if (off2 > c.radius * c.radius) continue;
				float enter = along - (float)Math.Sqrt(c.radius * c.radius - off2);
				if (enter < 0 || enter > best) continue;
				best = enter;
				hitInfo = new RaycastHit { point = origin + d * enter, collider = c, distance = enter };
			}
			return hitInfo.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			AddForce(force, ForceMode.Force);
		}

		/// <summary>Mass 1: a force acts over the frame, an impulse at once.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}

		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			AddForce(force, ForceMode.Force);
		}

		void Update()
		{
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
			transform.position += velocity * Time.deltaTime;
		}
	}
}
