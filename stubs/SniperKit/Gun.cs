// Stand-in for the sniper kit's gun: the shared first-shot flag, the damage a bullet carries, and
// zooming, which narrows the main camera's field of view.
using UnityEngine;

public class Gun : MonoBehaviour
{
	const float NormalFieldOfView = 60f;
	const float ZoomFieldOfView = 20f;

	/// <summary>Set by the mission's first shot; GunHanddle.Start clears it.</summary>
	public static bool isFired;

	public int Damage;
	public float HitForce;
	bool zooming;

	public bool Zooming
	{
		get { return zooming; }
		set
		{
			zooming = value;
			if (Camera.main) Camera.main.fieldOfView = value ? ZoomFieldOfView : NormalFieldOfView;
		}
	}
}
