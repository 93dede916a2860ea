// Stand-in for Unity's navigation (UnityEngine.AI): an agent walks straight toward its destination
// on flat ground.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		Vector3 target;
		bool hasTarget, stopped;

		public float speed = 3.5f;
		public bool updateRotation = true;
		public Vector3 velocity;

		public Vector3 destination
		{
			get { return hasTarget ? target : transform.position; }
			set { target = value; hasTarget = true; }
		}

		public float remainingDistance { get { return hasTarget ? Vector3.Distance(transform.position, target) : 0f; } }

		/// <summary>A straight path is known at once: never pending.</summary>
		public bool pathPending { get { return false; } }

		public void Stop(bool stopUpdates) { stopped = true; }

		public void Resume() { stopped = false; }

		void Update()
		{
			if (stopped || !hasTarget || speed <= 0 || Time.deltaTime <= 0)
			{
				if (stopped || speed <= 0) velocity = Vector3.zero;
				return;
			}
			Vector3 from = transform.position;
			transform.position = Vector3.MoveTowards(from, target, speed * Time.deltaTime);
			velocity = (transform.position - from) / Time.deltaTime;
			if (updateRotation && velocity.magnitude > 1e-4f) transform.rotation = Quaternion.LookRotation(velocity);
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	public static class NavMesh
	{
		/// <summary>The ground is flat and everywhere: the point itself.</summary>
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}
	}
}
