/*
 * Makes a dog charge the main camera and end the mission if it gets close. DogNormalBehav enables
 * it once Gun.isFired is set on an Enemy-tagged dog. From one second after Start, coming within 4
 * units shows the black sprite, slows time, disables the player's FPSInputController, stops the
 * dog, plays Attack and flags the mission failed.
 */
using UnityEngine;
using UnityEngine.AI;

public class DogAi : MonoBehaviour
{
    NavMeshAgent agent;
    bool isGameStart;

    GameObject lvlHandler;

    GameObject gunview;
    GameObject myPlayer;
    GameObject blackSprite;
    ScoreScript scoreObj;

    bool isGameOver;

    // Use this for initialization
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        isGameStart = false;
        isGameOver = false;
        Invoke("GameStarter", 1);

        GetComponent<Animation>().CrossFade("Run");


        
        transform.LookAt(Camera.main.transform.position);
        // The destination is the camera position at Start and is never updated, so a player who
        // moves afterwards is not followed.
        agent.destination = Camera.main.transform.position;
        agent.speed = 13;

        lvlHandler = GameObject.Find("LevelHandler");
        gunview = lvlHandler.GetComponent<LevelHandler>().fpsMain;
        myPlayer = lvlHandler.GetComponent<LevelHandler>().Player;
        blackSprite = lvlHandler.GetComponent<LevelHandler>().SpBlack;
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isGameStart)
        {

            if (agent.remainingDistance <= 4)
            {
                blackSprite.SetActive(true);
                if (!isGameOver)
                {
                    Time.timeScale = 0.3f;
                    myPlayer.GetComponent<FPSInputController>().enabled = false;
                    isGameOver = true;
                    agent.speed = 0;
                    agent.Stop(true);
                    GetComponent<Animation>().CrossFade("Attack");
                    // Invoke counts scaled time, so at a time scale of 0.3 the reset comes after
                    // about 3.3 real seconds.
                    Invoke("TimeStablerr", 1);
                    scoreObj.isMissionFailed = true;
                }
                
            }
        }

        if (this.tag != "Enemy")
        {
            agent.speed = 0;
            agent.Stop(true);
        }
    }

    void GameStarter()
    {
        isGameStart = true;
    }

    void TimeStablerr()
    {
        Time.timeScale = 1;
    }
}
