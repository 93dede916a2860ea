using UnityEngine;

/// <summary>
/// The player's health, from 1 down to 0. lineHandler lowers it when an enemy shot hits.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	float health = 1f;
	bool isDead;

	public void DecreasePlayerHealth(float amount)
	{
		health -= amount;
		print("Player health: " + health.ToString("0.00"));
		// The flag fails the mission once.
		if(health <= 0 && !isDead)
		{
			isDead = true;
			GameObject.Find("LevelHandler").GetComponent<ScoreScript>().isMissionFailed = true;
		}
	}
}
