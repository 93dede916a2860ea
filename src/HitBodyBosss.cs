/*
 * Relays a bullet hit to StatusBosss when present. It passes the bullet's damage, its forward
 * direction times HitForce and an index of 0 or 1, then calls AddAudio at the hit point and the
 * base OnHit.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class HitBodyBosss : AS_BulletHiter {

    public GameObject myCam;

    GameObject lvlHandler;
    GameObject fpsMain;
    void Start()
    {
        lvlHandler = GameObject.Find("LevelHandler");
        fpsMain= lvlHandler.GetComponent<LevelHandler>().fpsMain;



    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        print("hit");
        if (this.GetComponent<StatusBosss>())
        {
            this.GetComponent<StatusBosss>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, UnityEngine.Random.Range(0, 2));
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }
}
