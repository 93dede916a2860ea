/*
 * Moves a soldier between the positions in allPos, hiding at hideP points and firing at AttackPos
 * ones. Start sends it to a random position at speed 8. Update waits for arrival and then
 * schedules ReAssignPosition, which picks a different position and reopens the arrival check
 * through isChange. While the soldier fires, the agent's rotation is switched off so the LookAt
 * toward GunView holds. ReAssignPosition turns rotation back on and deactivates firePoint.
 */
using UnityEngine;
using UnityEngine.AI;

public class HideAndAttackEnemy : MonoBehaviour
{
    public GameObject[] allPos;
    NavMeshAgent agent;
    Animator anim;
    public GameObject myAnimator;
    int assignPos;
    bool isChange;
    public GameObject firePoint;

    // Use this for initialization
    void Start()
    {

        isChange = true;
        agent = GetComponent<NavMeshAgent>();
        agent.speed = 8;
        anim = myAnimator.GetComponent<Animator>();
        anim.SetBool("isFired", true);


        // An empty allPos gives index 0, and the array access that follows throws.
        assignPos = UnityEngine.Random.Range(0, allPos.Length);

        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(allPos[assignPos].transform.position - transform.position), Time.deltaTime * 1.0f);
        agent.destination = allPos[assignPos].transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Vector3.Distance(GameObject.Find("GunView").transform.position, transform.position);

        if (isChange)
        {
            // Within 2 units, a hide point waits 2 seconds and an attack point fires for 4. A
            // point with any other tag clears isChange, and nothing sets it again. A path still
            // being computed has no remaining distance to go by yet.
            if (!agent.pathPending && agent.remainingDistance <= 2)
            {
                if (allPos[assignPos].tag == "hideP")
                {
                    print("reached to hide");
                    Invoke("ReAssignPosition", 2);
                }
                else if (allPos[assignPos].tag == "AttackPos")
                {
                    print("Fire start");
                    // Animation Start here
                    anim.SetBool("isReached", true);
                    agent.updateRotation = false;
                    Invoke("ReAssignPosition", 4);
                    transform.LookAt(GameObject.Find("GunView").transform.position);
                    firePoint.SetActive(true);
                }
                // Clearing the flag keeps the Invoke from being scheduled again each frame while
                // the soldier stands at the point.
                isChange = false;
            }
        }

    }

    void ReAssignPosition()
    {
        agent.updateRotation = true;
        firePoint.SetActive(false);
        print("Fire stope");
        anim.SetBool("isReached", false);
        int newPos = UnityEngine.Random.Range(0, allPos.Length);
        // A repeated draw moves one slot on and wraps. With 4 positions and assignPos 3, a newPos
        // of 3 becomes 4 % 4 = 0. With a single position the result stays 0, so the same point is
        // chosen again.
        if (newPos == assignPos)
        {
            {
                newPos = newPos + 1;
                assignPos = newPos % allPos.Length;

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(allPos[assignPos].transform.position - transform.position), Time.deltaTime * 1.0f);

                agent.destination = allPos[assignPos].transform.position;
            }         
            
        }
        else
        {
            assignPos = newPos;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(allPos[assignPos].transform.position - transform.position), Time.deltaTime * 1.0f);
            agent.destination = allPos[assignPos].transform.position;
        }
        isChange = true;
    }
}
