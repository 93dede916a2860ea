/*
 * Wanders toward random points in a 200-by-200 square around the world origin and picks a new
 * point after a random countdown of frames. Once Gun.isFired is set and this object is tagged
 * Enemy, it enables EnemyAI and disables itself.
 */
using UnityEngine;


public class Enemy : MonoBehaviour {
    
    public float Speed = 3;
    
    public Vector3 targetPosition = Vector3.zero;
    
    public Transform Myself;
    
    public AudioClip[] footstepSound;
    
    public int timethink = 0;
    
    // Use this for initialization
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {
        
        if (timethink <= 0){
            
            targetPosition = new Vector3(Random.Range(-100,100),0,Random.Range(-100,100));
            
            // The countdown is in frames, not seconds, so the wait of 100 to 499 frames lasts
            // longer at lower frame rates.
            timethink = Random.Range(100,500);
            
        }else{
            
            timethink --;
        }
        
        
        
       // Flattening the target to the current height keeps the look rotation level.
       targetPosition.y = transform.position.y;
        
        Quaternion rotation = Quaternion.LookRotation((targetPosition - transform.position).normalized);
        
        transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 5);
        
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
        
        
        if (Gun.isFired == true && gameObject.tag == "Enemy"){
            
            GetComponent<EnemyAI>().enabled = true;
            GetComponent<Enemy>().enabled = false;
        }
        
    }
}
