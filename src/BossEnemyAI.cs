/*
 * Sends the boss to a random DestinationPoint-tagged object, and reaching it ends the mission. On
 * arrival the boss retargets toward hideAndAttackEnemy, sets one of two arrival animator bools,
 * flags the mission failed on ScoreScript, enables the VehicleAII on LastLevelJeep and destroys
 * itself 0.6 seconds later. Arrival is ignored until GameStarterMethod sets isGameStart one second
 * after Start.
 */
using UnityEngine;
using UnityEngine.AI;

public class BossEnemyAI : MonoBehaviour
{
    public GameObject myAnimator;
    GameObject[] destinationPoint;
    NavMeshAgent agent;
    bool isGameStart;
    Animator anim;
    public float runningSpeed;

    GameObject lvlHandler;
    ScoreScript scoreObj;
    GameObject finalDestination;
    // Use this for initialization
    void Start()
    {
        isGameStart = false;
        anim = myAnimator.GetComponent<Animator>();
        Invoke("GameStarterMethod", 1);
        finalDestination = GameObject.Find("hideAndAttackEnemy");
        agent = GetComponent<NavMeshAgent>();
        agent.speed = runningSpeed;
        destinationPoint = GameObject.FindGameObjectsWithTag("DestinationPoint");
        // Integer Range excludes its top, so the index runs from 0 to Length - 1. With no tagged
        // points the index is 0, and indexing the empty array throws.
        int tempRand = UnityEngine.Random.Range(0, destinationPoint.Length);
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(destinationPoint[tempRand].transform.position - transform.position), Time.deltaTime * 1.0f);
        agent.destination = destinationPoint[tempRand].transform.position;


        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
        
    }

     //Update is called once per frame
    void Update()
    {
        if (isGameStart)
        {
            if (agent.remainingDistance <= 3)
            {
                agent.destination = finalDestination.transform.position;
                transform.LookAt(finalDestination.transform.position);
                // Range(2, 5) yields 2, 3 or 4, so isReached is chosen one time in three and
                // isReached2 otherwise. A fresh number is drawn each frame until the destroy takes
                // effect.
                int randNumb = UnityEngine.Random.Range(2,5);
                if (randNumb == 3)
                {
                    anim.SetBool("isReached", true);
                }
                else
                {
                    anim.SetBool("isReached2", true);
                }

                scoreObj.isMissionFailed = true;
                GameObject.Find("LastLevelJeep").GetComponent<VehicleAII>().enabled = true;
                Destroy(gameObject, 0.6f);



            }

        }
    }

    void GameStarterMethod()
    {
        isGameStart = true;
    }
}
