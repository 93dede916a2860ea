/*
 * From one second after Start, keeps the jeep gunner facing the gun view taken from LevelHandler,
 * with its firePoint active. Both are redone every frame.
 */
using UnityEngine;
using UnityEngine.AI;

public class JeepEnemyAI : MonoBehaviour
{

    GameObject[] attackPos;


    bool isPosChange;

    NavMeshAgent agent;
    public GameObject myAnimator;
    Animator anim;
    public GameObject firePoint;


    bool isGameStart;

    GameObject lvlHandler;
    GameObject gunview;
    // Use this for initialization
    void Start()
    {

        isGameStart = false;
        Invoke("GameStartMethod", 1);
        agent = GetComponent<NavMeshAgent>();

        anim = myAnimator.GetComponent<Animator>();
        int tempRand = UnityEngine.Random.Range(0, 3);

        lvlHandler = GameObject.Find("LevelHandler");
        gunview = lvlHandler.GetComponent<LevelHandler>().gunView;
    }

    void Update()
    {

        // Until GameStartMethod sets the flag, the firePoint keeps whatever active state it had
        // and the object is not turned.
        if (isGameStart)
        {
            firePoint.SetActive(true);

            int randomFire = UnityEngine.Random.Range(0, 3);
            transform.LookAt(gunview.transform.position);

          }






    }

    void GameStartMethod()
    {
        isGameStart = true;
    }


}
