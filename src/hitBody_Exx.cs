using UnityEngine;

public class hitBody_Exx : AS_BulletHiter
{
    public GameObject myCam;
    private GameObject lvlHandler;
    private GameObject fpsMain;
    public GameObject myBullet;

 
    void Start()
    {
        lvlHandler = GameObject.Find("LevelHandler");
        fpsMain = lvlHandler.GetComponent<LevelHandler>().fpsMain;
    }
    /// <summary>
    /// Called when a bullet hits this object.
    /// </summary>
    /// <param name="hit">Ray hit.</param>
    /// <param name="bullet">
    /// A reference to the bullet's script used to determine things like the force and owner.
    /// </param>
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        print("hit body");
        // Only objects with HealthEx hide fpsMain, spawn the effect and take damage; audio and the
        // base handler run for every hit.
        if (GetComponent<HealthEx>())
        {
            
            fpsMain.SetActive(false);
            GameObject myB = Instantiate(myBullet);
            myB.GetComponent<BulletExplosion>().target = hit.point;
            // Random.Range with ints excludes the maximum, so deadIndex is 0 or 1.
            GetComponent<HealthEx>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }
}
