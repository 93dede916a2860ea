using UnityEngine;

// script for being attached to basically anything in your map (if you remember there were walls attachbced with this)
public class Hit_Normal : AS_BulletHiter {
	/// <summary>
	/// This only plays impact audio before the base handling and applies no damage.
	/// </summary>
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{

		AddAudio(hit.point);
		base.OnHit (hit, bullet);
	}
}
