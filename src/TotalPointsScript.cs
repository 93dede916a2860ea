using UnityEngine;

/// <summary>
/// Counts the mission's hits (Hit_Body adds to them) and turns them into coins on a win.
/// </summary>
public class TotalPointsScript : MonoBehaviour {

	public int totalHeadShot;
	public int totalBodyShot;

	/// <summary>
	/// Called once by ScoreScript on a win: 100 coins a body shot and 200 a head shot go into
	/// "TotalCoins".
	/// </summary>
	public void assignReward()
	{
		int reward = totalBodyShot * 100 + totalHeadShot * 200;
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 0) + reward);
		print("Reward: " + reward + " coins");
	}
}
