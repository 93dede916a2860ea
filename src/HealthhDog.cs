/*
 * Tracks a dog's hit points and kills it once they fall to zero. A hit through the three-argument
 * overload that leaves hp above 0 plays getHit and stops the agent. Dead acts on the root object.
 * It untags the root, so DogAi halts it, then stops its agent and plays one of two death clips. It
 * resets the time scale after 2 seconds, undoing DogAi's slowdown, and destroys the root after 5.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.AI;

public class HealthhDog : MonoBehaviour
{

    public int hp = 100;
    public GameObject[] deadbody;
    public AudioClip[] hitsound;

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
        // Once hp is at or below 0, further hits return here, so Dead runs only once. With hp 100
        // and 40 damage per hit, the third hit takes hp to -20 and kills.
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
    void RunAgain()
    {
    }
    public void Dead(int index)
    {
        Invoke("TimeStabler", 2);
        transform.root.gameObject.tag = "Untagged";
        transform.root.gameObject.GetComponent<NavMeshAgent>().velocity = Vector3.zero;
        transform.root.gameObject.GetComponent<NavMeshAgent>().speed = 0;
        transform.root.gameObject.GetComponent<NavMeshAgent>().Stop(true);
        // Range(1, 4) yields 1, 2 or 3, so Death plays one time in three and Death01 otherwise.
        int rand = UnityEngine.Random.Range(1, 4);
        if (rand == 2)
        {
            transform.root.GetComponent<Animation>().CrossFade("Death");
            print("1");
        }
        else
        {
            transform.root.GetComponent<Animation>().CrossFade("Death01");
            print("2");
        }

        Destroy(transform.root.gameObject, 5);
        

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
        // Children are matched by name under src. A child of dst with no same-named counterpart is
        // skipped, along with its subtree.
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
