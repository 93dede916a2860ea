/*
 * Spawns at most 16 copies of EscapeEnemy, one per two-second tick, each at a randomly picked
 * object tagged EnemyGenPos; the repeating call keeps firing after the cap but spawns nothing
 * more.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level29Sc : MonoBehaviour
{
   public GameObject EscapeEnemy;
    int totalEnemiesGenerated;
    // Start is called before the first frame 

  
    void Start()
    {
        // First run after 0.1 seconds, then every 2 seconds.
        InvokeRepeating("GenerateEnemy", 0.1f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
    }

   

    void GenerateEnemy()
    {
        GameObject[] allGens = GameObject.FindGameObjectsWithTag("EnemyGenPos");
        if (totalEnemiesGenerated < 16)
        {

            totalEnemiesGenerated = totalEnemiesGenerated + 1;
            // The integer Random.Range excludes its upper bound, so any tagged position can be
            // chosen.
            Instantiate(EscapeEnemy, allGens[Random.Range(0, allGens.Length)].transform.position, Quaternion.identity);

        }
    }

}
