/*
 * Tracks the boss's hit points; HitBodyBosss feeds it through the three-argument ApplyDamage. A
 * hit that leaves hp above 0 plays getHit, stops the agent and queues RunAgain a second later.
 * RunAgain restarts the agent at speed 25 with a clip chosen by the object's name. When hp first
 * reaches 0 or below, Dead lowers the health bar's fill by 0.3.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.AI;

public class StatusBosss : MonoBehaviour
{

    public int hp = 100;
    public GameObject[] deadbody;
    public AudioClip[] hitsound;
    public UISprite healthBarr;
    GameObject animaleHObj;

    Vector3 velositydamage;
    Animator anim;

    GameObject lvlHandler;
    GameObject fpsMain;
    AS_RagdollReplace ragdollReplace;

    // Use this for initialization
    void Start()
    {
        lvlHandler = GameObject.Find("LevelHandler");
        fpsMain = lvlHandler.GetComponent<LevelHandler>().fpsMain;


    }

    public void ApplyDamage(int damage, Vector3 velosity)
    {
        if (hp <= 0)
        {
            return;
        }
        hp -= damage;
        velositydamage = velosity;
        if (hp <= 0)
        {
            Dead(UnityEngine.Random.Range(0, deadbody.Length));
        }

    }
    public void ApplyDamage(int damage, Vector3 velosity, int deadIndex)
    {
        // Later hits return here, so Dead runs once. With hp 100 and 30 damage per hit, hp goes
        // 70, 40, 10, then -20 on the fourth hit.
        if (hp <= 0)
        {
            return;
        }
        hp -= damage;
        if (hp > 0)
        {
            this.gameObject.GetComponent<Animation>().Play("getHit");
            this.gameObject.GetComponent<NavMeshAgent>().Stop(true);
            // Each surviving hit queues its own RunAgain, so quick hits restart the agent one
            // second after each of them.
            Invoke("RunAgain", 1);
        }

        velositydamage = velosity;
        if (hp <= 0)
        {
            Dead(deadIndex);
        }
    }
    void RunAgain()
    {
        this.gameObject.GetComponent<NavMeshAgent>().speed = 25;
        this.gameObject.GetComponent<NavMeshAgent>().Resume();
        // The names match instantiated copies, which Unity names with a (Clone) suffix. Any other
        // object plays run.
        if (this.gameObject.name == "ElephantPrefeb(Clone)")
        {
            GetComponent<Animation>().Play("amble");
        }
        else if (this.gameObject.name == "ZebraPre(Clone)")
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
        healthBarr.fillAmount -= 0.3f;
    }
    void TimeStabler()
    {
        Time.timeScale = 1.0f;
    }

    public void CopyTransformsRecurse(Transform src, GameObject dst)
    {
        dst.transform.position = src.position;
        dst.transform.rotation = src.rotation;
        if (ragdollReplace != null && ragdollReplace.GetComponent<Rigidbody>())
        {
            ragdollReplace.GetComponent<Rigidbody>().AddForce(velositydamage, ForceMode.Impulse);

        }
        foreach (Transform child in dst.transform)
        {
            Transform curSrc = src.Find(child.name);
            if (curSrc)
            {
                CopyTransformsRecurse(curSrc, child.gameObject);
            }
        }

    }

    void DeathSound()
    {
    }


}
