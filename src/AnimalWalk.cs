using UnityEngine;
using UnityEngine.AI;

public class AnimalWalk : MonoBehaviour {
	NavMeshAgent agent;
    bool isGameStart;

	// Use this for initialization
	void Start () {
        isGameStart = false;
        // Update does nothing for the first second; GameStarter sets the flag after that delay.
        Invoke("GameStarter", 1); 
        agent = GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {


        if (isGameStart)
        {
            if (Gun.isFired)
            {

            }
        }
	}

    void GameStarter()
    {
        isGameStart = true;
    }


}
