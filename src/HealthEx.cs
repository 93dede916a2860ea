/*
 * Tracks an animal's hit points and drives its reaction to damage. Both ApplyDamage overloads
 * subtract damage and, on the hit that brings hp to zero or below, call Dead, which turns on
 * gravity and pushes the body one second later. The three-argument overload also plays a hit
 * animation and stops the NavMeshAgent, and RunAgain restarts it at speed 25.
 * CopyTransformsRecurse copies a pose from one hierarchy onto another and pushes the replacement
 * with the last stored damage velocity.
 */
using UnityEngine;

public class HealthEx : MonoBehaviour
{

    public GameObject[] deadbody;
    public AudioClip[] hitsound;
    private GameObject animaleHObj;
    private Vector3 velositydamage;
    Animator anim;

    public int hp = 100;
    private GameObject lvlHandler;
    private GameObject fpsMain;
    private AS_RagdollReplace ragdollReplace;

    void Start()
    {
        // Needs an object named LevelHandler with a LevelHandler component, or the next line
        // throws.
        lvlHandler = GameObject.Find("LevelHandler");
        fpsMain = lvlHandler.GetComponent<LevelHandler>().fpsMain;
    }


    public void ApplyDamage(int damage, Vector3 velosity)
    {
        // Damage is ignored once hp is spent, so Dead runs only on the crossing hit; for example,
        // hp 10 and damage 30 leave -20 and make one Dead call.
        if (hp <= 0)
            return;
        hp -= damage;
        // Stored for CopyTransformsRecurse, which applies it as an impulse.
        velositydamage = velosity;
        if (hp <= 0)
        {
            Dead(Random.Range(0, deadbody.Length));
        }
    }
    public void ApplyDamage(int damage, Vector3 velosity, int deadIndex)
    {
        if (hp <= 0)
            return;

        hp -= damage;

        // Only a surviving animal plays the hit reaction and pauses; RunAgain resumes it one
        // second later, unless it dies first.
        if (hp > 0)
        {

            gameObject.GetComponent<Animation>().Play("getHit");
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().Stop(true);
            Invoke("RunAgain", 1f);
        }

        velositydamage = velosity;
        if (hp <= 0)
        {
            Dead(deadIndex);
        }

    }

    void RunAgain()
    {

        gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = (25);
        gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().Resume();
        // Instantiate appends "(Clone)" to the name, so only spawned copies of these prefabs get
        // their own gait, and any other name falls through to "run".
        if (gameObject.name == "ElephantPrefeb(Clone)")
        {

            GetComponent<Animation>().Play("amble");
        }
        else if (gameObject.name == "ZebraPre(Clone)")
        {

            GetComponent<Animation>().Play("trot");
        }
        else
        {

            GetComponent<Animation>().Play("run");
        }

    }
    public void Dead(int index)
    {
        // The index is unused; gravity and the fixed knock force come one second later. A run still
        // pending from an earlier hit is dropped.
        CancelInvoke("RunAgain");
        Invoke("addF", 1);
    }
    void addF()
    {
        GetComponent<Rigidbody>().useGravity = true;
        GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(550, 30, 30), transform.position);
    }
    void TimeStabler()
    {

        Time.timeScale = 1;
    }

    /// <summary>
    /// Goes depth-first, pairing each destination child with a direct child of src of the same
    /// name. Children without a match keep their pose. The impulse is applied again on each
    /// recursive call.
    /// </summary>
    public void CopyTransformsRecurse(Transform src, GameObject dst)
    {
        dst.transform.position = src.position;
        dst.transform.rotation = src.rotation;
        if (ragdollReplace != null && ragdollReplace.GetComponent<Rigidbody>())
            ragdollReplace.GetComponent<Rigidbody>().AddForce(velositydamage, ForceMode.Impulse);
        foreach (Transform child in dst.transform)
        {
            var curSrc = src.Find(child.name);
            if (curSrc)
                CopyTransformsRecurse(curSrc, child.gameObject);
        }
    }
    void DeathSound()
    {

    }

}
