/*
 * Reacts to bullet hits on a dog: damages any attached HealthhDog, plays impact audio at the hit
 * point, then runs the base hit handling.
 */
using UnityEngine;

public class HitBody_Dog : AS_BulletHiter
{
    public GameObject myCam;

    GameObject lvlHandler;
    GameObject fpsMain;

    // Use this for initialization
    void Start()
    {
        lvlHandler = GameObject.Find("LevelHandler");

        fpsMain = lvlHandler.GetComponent<LevelHandler>().fpsMain;
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        print("hit");
        if (GetComponent<HealthhDog>())
        {
            // Integer Random.Range(0, 2) yields 0 or 1.
            GetComponent<HealthhDog>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
        }

        AddAudio(hit.point);

        base.OnHit(hit, bullet);
    }
}
