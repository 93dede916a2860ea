/*
 * Drives the action camera through a bullet's flight. On firing it trails the bullet. On first
 * detection and on target detection it frames the bullet from the side in slow motion. On impact
 * it stops following and looks at the hit object. Every handler returns early when ActionCam is
 * unset, which skips the base call as well; otherwise the base handler runs after the camera is
 * adjusted.
 */
using UnityEngine;


public class AP_BulletFollowPreset : AS_ActionPreset
{
	public float ZoomMulti = 1f;

	public override void Shoot (GameObject bullet)
	{
		if (!ActionCam) return;


		ActionCam.InAction = false;
		ActionCam.ObjectLookAt = bullet;
		ActionCam.ObjectFollowing = bullet;
		// Starts the camera ZoomMulti units behind the bullet along its forward axis; with
		// ZoomMulti 1 and a bullet at (0,0,10) facing +z, the camera sits at (0,0,9).
		ActionCam.SetPosition(bullet.transform.position - bullet.transform.forward * ZoomMulti, false);

		base.Shoot (bullet);
	}
	public override void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{

		if (!ActionCam) return;


		if (!ActionCam.InAction)
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			
			ActionCam.Follow = true;

			// The side shot sits one ZoomMulti to the bullet's right and two ZoomMulti behind it,
			// so raising ZoomMulti widens this framing proportionally.
			ActionCam.SetPosition(bullet.transform.position + bullet.transform.right * ZoomMulti - bullet.transform.forward * 2f * ZoomMulti, false);
			
			ActionCam.ActionBullet(10f);
			ActionCam.SlowmotionNow(0.1f, 10f);




		}


		base.FirstDetected (bullet, target, point);
	}
	public override void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{



		if (!ActionCam) return;

		if (!ActionCam.HitTarget)
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;

			ActionCam.ActionBullet(10f);
			ActionCam.Slowmotion(0.01f, 2f);

			ActionCam.Follow = true;
			
			// Sets the offset to cancel everything in Length beyond 1; with Length 5, LengthOffset
			// becomes -4.
			ActionCam.LengthOffset = -(ActionCam.Length - 1f);

			ActionCam.SetPosition(bullet.transform.position + bullet.transform.right * ZoomMulti - bullet.transform.forward * ZoomMulti, ActionCam.Detected);

		}


		base.TargetDetected (bullet, target, point);
	}
	public override void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{

		if (!ActionCam) return;

		ActionCam.Follow = false;

		ActionCam.ObjectFollowing = null;

		ActionCam.ObjectLookAt = target.gameObject;

		

		ActionCam.ActionBullet(3f);
		ActionCam.Slowmotion(0.05f, 1.5f);

		ActionCam.SetPosition(ActionCam.transform.position, true);




		
		base.TargetHited (bullet, target, point);
	}

}
