using UnityEngine;


// This script is attached to every collider so that we know what body part was hit
// it triggers the targethit function and then continues with the base function 
//that handles damage
public class Hit_Head : AS_BulletHiter {


	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		if (RootObject.GetComponent <Status> ()) {
			// Head hits deal triple damage, so 20 becomes 60, and always pass 2 as the last
			// argument.
			RootObject.GetComponent <Status>().ApplyDamage(bullet.Damage*3, bullet.transform.forward * bullet.HitForce, 2);
		}


        
		AddAudio (hit.point);
        base.OnHit(hit, bullet);
	}
}
