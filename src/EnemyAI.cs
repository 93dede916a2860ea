/*
 * Sends a soldier toward a random AttackPos-tagged object at AttackingSpeed. From one second after
 * Start it stops to fire once it is within 2 units of its destination or near the gun view, then
 * keeps facing the gun view with its firePoint active.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyAI : MonoBehaviour
{

    GameObject[] attackPos;


    bool isPosChange;

    NavMeshAgent agent;
    public GameObject myAnimator;
    Animator anim;
    public GameObject firePoint;


    public float AttackingSpeed = 8f;

    bool isGameStart;

    GameObject lvlHandler;
    GameObject gunView;

    void Start()
    {

        isGameStart = false;
        Invoke("GameStartMethod", 1);
        agent = GetComponent<NavMeshAgent>();
        agent.speed = AttackingSpeed;
        anim = myAnimator.GetComponent<Animator>();
        int tempRand = UnityEngine.Random.Range(0, 3);

        anim.SetBool("isFired", true);


        attackPos = GameObject.FindGameObjectsWithTag("AttackPos");

        // Each Range call draws its own index, so the initial turn and the destination can aim at
        // different attack points.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(attackPos[UnityEngine.Random.Range(0, attackPos.Length)].transform.position - transform.position), Time.deltaTime * 1.0f);
        agent.destination = attackPos[UnityEngine.Random.Range(0, attackPos.Length)].transform.position;

        lvlHandler = GameObject.Find("LevelHandler");
        gunView = lvlHandler.GetComponent<LevelHandler>().gunView;
    }

    void Update()
    {

        float distance = Vector3.Distance(gunView.transform.position, transform.position);

        if (isGameStart)
        {
            // Range(80, 90) on integers yields 80 to 89 and is drawn again each frame, so the
            // stopping radius jitters within that band.
            if (agent.remainingDistance <= 2 || distance <= UnityEngine.Random.Range(80, 90))
            {
                agent.speed = 0;
                agent.Stop(true);
                firePoint.SetActive(true);
                anim.SetBool("isReached", true);
                int randomFire = UnityEngine.Random.Range(0, 3);
                transform.LookAt(gunView.transform.position);

            }

        }




    }

    void GameStartMethod()
    {
        isGameStart = true;
    }



}
