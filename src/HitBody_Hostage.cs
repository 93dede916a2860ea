/*
 * Routes a bullet hit on the hostage body to HealthHostage with the bullet's damage, its forward
 * direction scaled by hit force and a death index of 0 or 1, then plays hit audio and runs the
 * base handling.
 */
using UnityEngine;

public class HitBody_Hostage : AS_BulletHiter
{
	GameObject lvlHandler;
	GameObject fpsMain;

	// Use this for initialization
	void Start () {
		lvlHandler = GameObject.Find ("LevelHandler");
		fpsMain = lvlHandler.GetComponent<LevelHandler> ().fpsMain;
	}
	public override void OnHit(RaycastHit hit,AS_Bullet bullet)
	{
		
		print ("hit body");
		if (GetComponent<HealthHostage> ()) {
			GetComponent<HealthHostage> ().ApplyDamage (bullet.Damage, bullet.transform.forward * bullet.HitForce, UnityEngine.Random.Range (0, 2));
		}
	
		AddAudio (hit.point);
		
		base.OnHit (hit, bullet);

	}// function ends


}// class ends
