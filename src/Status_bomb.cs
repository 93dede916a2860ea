/*
 * Tracks hit points for its object and, on death, acts by tag. An Enemy is untagged and destroyed.
 * A Hostage enables BombAI and, two seconds later, flags the mission failed on ScoreScript. Any
 * other tag does nothing. Hits through the three-argument overload that leave hp above 0 play
 * getHit and stop the agent.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.AI;

public class Status_bomb : MonoBehaviour
{

    public int hp = 100;
    public GameObject[] deadbody;
    public AudioClip[] hitsound;

    GameObject animaleHObj;

    AS_RagdollReplace ragdollReplace;

    Vector3 velositydamage;
    GameObject lvlHandler;
    ScoreScript scoreObj;

    // Use this for initialization
    void Start()
    {
        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();


    }

    public void ApplyDamage(int damage, Vector3 velosity)
    {
        // Once hp is at or below 0, later hits return here, so Dead runs once per object.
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
        if (hp <= 0)
        {
            return;
        }
        hp -= damage;

        if (hp > 0)
        {
            this.gameObject.GetComponent<Animation>().Play("getHit");
            this.gameObject.GetComponent<NavMeshAgent>().Stop(true);
            Invoke("RunAgain", 1);


        }

        velositydamage = velosity;
        if (hp <= 0)
        {
            Dead(deadIndex);
        }
    }
    public void Dead(int index)
    {
        print(this.tag);
        if (this.tag == "Enemy")
        {
            // Destroy takes effect at the end of the frame. Untagging first keeps tag checks
            // elsewhere from treating the object as an Enemy in the meantime.
            this.tag = "Untagged";
            Destroy(this.gameObject);

        }
        else if (this.tag == "Hostage")
        {
            GetComponent<BombAI>().enabled = true;
            Invoke("DestroyThiss", 2);
        }

    }

    void DestroyThiss()
    {
        scoreObj.isMissionFailed = true;

    }

    void TimeStabler()
    {
        Time.timeScale = 1.0f;
    }

    void DeathSound()
    {
    }


}
