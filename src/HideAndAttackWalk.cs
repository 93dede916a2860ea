/*
 * Wanders between random objects tagged with PointsTag and picks a new one whenever less than 1
 * unit remains. Once Gun.isFired is set on an Enemy-tagged object, it enables HideAndAttackEnemy
 * and disables itself, which ends the patrol.
 */
using UnityEngine;
using UnityEngine.AI;

public class HideAndAttackWalk : MonoBehaviour {


    public float speed;

    GameObject[] patrolingPoinsts;
    NavMeshAgent agent;
    public string PointsTag;
    Animator anim;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        patrolingPoinsts = GameObject.FindGameObjectsWithTag(PointsTag);
        agent = GetComponent<NavMeshAgent>();
        agent.destination = patrolingPoinsts[Random.Range(0,patrolingPoinsts.Length)].transform.position;

    }
	
	// Update is called once per frame
	void Update ()
    {
        if (agent.remainingDistance < 1)
        {
            // The draw may repeat the current point. The distance then stays under 1, and a later
            // frame draws again.
            agent.destination = patrolingPoinsts[Random.Range(0, patrolingPoinsts.Length)].transform.position;
        }
	    if (Gun.isFired)
            {
                    if (this.tag == "Enemy")
                    {
                        GetComponent<HideAndAttackEnemy>().enabled = true;
                        GetComponent<HideAndAttackWalk>().enabled = false;
                    }
             }
    }
}
