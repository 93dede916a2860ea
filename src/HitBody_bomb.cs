/*
 * Passes a bullet hit to Status_bomb when present, with damage, force and an index of 0 or 1. It
 * then calls AddAudio at the hit point and the base OnHit.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class HitBody_bomb : AS_BulletHiter
{

    public GameObject myCam;
    public GameObject destructiveJeep;

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        print("hit body");
        if (this.GetComponent<Status_bomb>())
        {
            this.GetComponent<Status_bomb>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, UnityEngine.Random.Range(0, 2));
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }
}
