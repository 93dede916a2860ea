// Stand-in for the kit's action camera and the base of its presets: the camera follows and looks at
// its objects each frame, and slows time for a while of unscaled seconds.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
	public bool InAction;
	public bool Detected;
	public bool HitTarget;
	public bool Follow;
	public GameObject ObjectLookAt;
	public GameObject ObjectFollowing;
	public float Length = 5f;
	public float LengthOffset;
	Vector3 target;
	bool smoothing;
	float actionLeft, slowLeft;

	/// <summary>Moves the camera there at once, or over the next frames when smooth.</summary>
	public void SetPosition(Vector3 position, bool smooth)
	{
		target = position;
		smoothing = smooth;
		if (!smooth) transform.position = position;
	}

	public void ActionBullet(float seconds)
	{
		InAction = true;
		actionLeft = seconds;
	}

	public void Slowmotion(float scale, float seconds)
	{
		SlowmotionNow(scale, seconds);
	}

	public void SlowmotionNow(float scale, float seconds)
	{
		Time.timeScale = scale;
		slowLeft = seconds;
	}

	void Update()
	{
		float dt = Time.unscaledDeltaTime;
		if (slowLeft > 0 && (slowLeft -= dt) <= 0) Time.timeScale = 1f;
		if (actionLeft > 0 && (actionLeft -= dt) <= 0) InAction = false;
		if (Follow && ObjectFollowing)
		{
			Transform t = ObjectFollowing.transform;
			SetPosition(t.position - t.forward * (Length + LengthOffset), smoothing);
		}
		if (smoothing) transform.position = Vector3.MoveTowards(transform.position, target, Vector3.Distance(transform.position, target) * 0.2f);
		if (ObjectLookAt) transform.LookAt(ObjectLookAt.transform.position);
	}
}

public class AS_ActionPreset : MonoBehaviour
{
	public AS_ActionCamera ActionCam;

	void Start()
	{
		if (!ActionCam) ActionCam = FindObjectOfType<AS_ActionCamera>();
	}

	public virtual void Shoot(GameObject bullet)
	{
		if (!ActionCam) return;
		ActionCam.Detected = false;
		ActionCam.HitTarget = false;
	}

	public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
	}

	public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if (ActionCam) ActionCam.Detected = true;
	}

	public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if (ActionCam) ActionCam.HitTarget = true;
	}
}
