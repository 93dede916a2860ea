// Stand-in for the kit's first-person controller: turns the main camera by the aim, with a sway
// of up to noiseX and noiseY degrees that does not add up from frame to frame.
using UnityEngine;

public class FPSController : MonoBehaviour
{
	public float noiseX = 0.1f;
	public float noiseY = 0.1f;
	float yaw, pitch;

	/// <summary>Yaw by delta.x and pitch up by delta.y, in degrees.</summary>
	public void Aim(Vector2 delta)
	{
		yaw += delta.x;
		pitch += delta.y;
	}

	void Update()
	{
		if (!Camera.main) return;
		Camera.main.transform.localRotation = Quaternion.Euler(-pitch + Random.Range(-noiseY, noiseY), yaw + Random.Range(-noiseX, noiseX), 0);
	}
}
