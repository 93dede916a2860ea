/*
 * Fires enemy bullets once a second while enabled, using InvokeRepeating started in OnEnable and
 * cancelled in OnDisable or when the root is no longer tagged Enemy. Each shot spawns the bullet
 * prefab, and a random roll may damage the player by 0.1 and may play the fire sound.
 */
using UnityEngine;


public class lineHandler : MonoBehaviour {



	LineRenderer line;
	public GameObject bullet;

	GameObject levelHandlerObj;
	GameObject playerObj; 
	PlayerHealth playerHealthObj;
	SoundPlayerScript soundObj;
	// Use this for initialization
	void Start () {
		
		levelHandlerObj = GameObject.Find("LevelHandler");
		playerObj = levelHandlerObj.GetComponent<LevelHandler>().Player;
		playerHealthObj = playerObj.GetComponent<PlayerHealth>();
		soundObj = levelHandlerObj.GetComponent<SoundPlayerScript>();
		
	
	}
	
	// Update is called once per frame
	void Update () {
		if(this.transform.root.tag != "Enemy")
		{
			CancelInvoke("FireEnemyBullet");
		}
	
	}


	public void FireEnemyBullet()
	{
		Instantiate(bullet, transform.position, transform.rotation);

		GameObject [] allAIs = GameObject.FindGameObjectsWithTag("Enemy");
		int noOfAIs = allAIs.Length;
		// With n enemies, r runs from 1 to n+5, so damage (r == 2) has a 1 in n+5 chance. For
		// example, n = 5 gives r from 1 to 10, damage 1 time in 10, and the sound for r below 4,
		// which is 3 times in 10.
		int r = Random.Range(1, noOfAIs + 6);
		
		if(r == 2)
		{
			
			playerHealthObj.DecreasePlayerHealth(0.1f);
		}
		if(r < (noOfAIs + 6)/2 - 1)
		{
			soundObj.PlayEnemyFireSound();
		}
	}
	void OnEnable()
	{
		InvokeRepeating("FireEnemyBullet",1,1f);
	}
	void OnDisable()
	{
		CancelInvoke("FireEnemyBullet");
	}





}
