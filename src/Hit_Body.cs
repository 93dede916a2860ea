/*
 * Handles bullet hits on a collider that has a Status component, counting each hit as a head or
 * body shot on the level's TotalPointsScript. When the bullet cam is on and at most one
 * Enemy-tagged object remains, it freezes the root's NavMeshAgent and Animator, untags the root
 * and spawns a bullet camera aimed at the hit point. Otherwise it applies body damage. Audio and
 * the base handler run on every hit.
 */
using UnityEngine;


using UnityEngine.AI;
// This script is attached to every collider so that we know what body part was hit
// it triggers the targethit function and then continues with the base function 
//that handles damage
public class Hit_Body : AS_BulletHiter {

	GameObject lvlHandler;
	GameObject fpsMain ;
	public GameObject myBullet;
	public static GameObject bulletCamVictim;
	bool isBulletCamGenerated;
	NavMeshAgent agent;
	TotalPointsScript pointObj;


	/// <summary>
	/// Requires an object named LevelHandler with LevelHandler and TotalPointsScript components; if
	/// the name is not found, the first GetComponent call throws.
	/// </summary>
	void Start () {
		isBulletCamGenerated = false;
		lvlHandler = GameObject.Find ("LevelHandler");
		fpsMain = lvlHandler.GetComponent<LevelHandler> ().fpsMain;
		pointObj = lvlHandler.GetComponent<TotalPointsScript> ();
		agent = transform.root.gameObject.GetComponent<NavMeshAgent> ();
	}
	public enum BulletCam
	{
		ONN = 0,
		OFF = 1
	}
	public BulletCam type;
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		if (GetComponent <Status>()) {
			GameObject[] enemies = GameObject.FindGameObjectsWithTag ("Enemy");
			if (hit.collider.tag == "Head_Shot") {
				
				pointObj.totalHeadShot++;
			} else {
				pointObj.totalBodyShot++;
			}
			if (type == BulletCam.ONN) {				
				// With one or zero Enemy-tagged objects left, this hit takes the bullet-cam path
				// and applies no damage here.
				if (enemies.Length <= 1) {
					bulletCamVictim = this.gameObject;
					agent.velocity = Vector3.zero;
					agent.speed = 0;
					agent.Stop (true);
					transform.root.gameObject.tag = "Untagged";
					transform.GetComponentInParent<Animator> ().speed = 0;
					// The flag is per instance, so each collider spawns at most one bullet camera.
					if (!isBulletCamGenerated) {
						GameObject bulletCam = Instantiate (myBullet, GameObject.Find ("FirePointt").transform.position, Quaternion.identity);
						bulletCam.transform.LookAt (hit.transform);
						bulletCam.GetComponent<BulletCameraaaScript> ().target = hit.point;
						isBulletCamGenerated = true;
					}
				} else {
					GetComponent <Status> ().ApplyDamageByBody (bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range (0, 2));
				} } else {
				GetComponent <Status> ().ApplyDamageByBody (bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range (0, 2));
			}
			Destroy (bullet);
		}
		AddAudio (hit.point);

		base.OnHit (hit, bullet);
	}

}
