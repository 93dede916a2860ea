/*
 * Patrols by sending the NavMeshAgent to a randomly picked object tagged PointsTag and picks again
 * whenever less than one unit remains. Once Gun.isFired is set on an Enemy-tagged object, it sets
 * the animator's isFired flag and switches to AttackToPlayerr.
 */
using UnityEngine;

using UnityEngine.AI;
public class WalkRandomlyAI : MonoBehaviour {

    public float speed ;

    GameObject[] patrolingPoinsts;              
    
    public string PointsTag ;
     NavMeshAgent agent;
    

        Animator anim;
    public Animator myAnimator;
	// Use this for initialization
	void Start () {
			
		
        
		anim = myAnimator.GetComponent<Animator>();
        // At least one object must carry PointsTag; with none, indexing the empty array throws in
        // Start.
        patrolingPoinsts = GameObject.FindGameObjectsWithTag(PointsTag);  
         agent = GetComponent<NavMeshAgent>();
         agent.destination = patrolingPoinsts[Random.Range(0, patrolingPoinsts.Length)].transform.position ;
		
		
		
        
	}
	
	// Update is called once per frame
    void Update()
    {
        
        
         if(agent.remainingDistance < 1){
            
            
           agent.destination = patrolingPoinsts[Random.Range(0, patrolingPoinsts.Length)].transform.position ;             
            
        }
        
		if (Gun.isFired ==true && tag == "Enemy") {
			anim.SetBool ("isFired", true);

			GetComponent<AttackToPlayerr> ().enabled = true;
			GetComponent<WalkRandomlyAI> ().enabled = false;
		}

    }
}
