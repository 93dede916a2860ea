/*
 * Checks a mission from briefing to end. Every level opens frozen, with its brief and only its own
 * script enabled, and the start button unfreezes it and shows the HUD. A win pays coins and
 * unlocks levels before the complete panel appears, and a failure shows the failed panel, an ad
 * and a mute in a timed order. The pause, retry, replay, home, more and next buttons move between
 * states and scenes. LevelScripts maps the level number minus one to the script that level should
 * enable, with null where none applies.
 */
using UnityEngine;
using Xunit;

/// <summary>The mission briefing and start, its outcome, and the gameplay panels' buttons.</summary>
public class MissionTests
{
	static readonly string[] LevelScripts = { "Level1Spawner", "Level2Spawner", "Level3Spawner", "Level4Spawner",
		"Level5Spawner", "Level6Spawner", "Level7Spawner", "Level8Spawner", "EnemyGenRandoml", "EnemyGenRandoml",
		"EnemyGenRandoml", "Level12Sc", "Level13Sc", "Level14Sc", "Level15Sc", "Level16", "Level17Sc", null, null, null,
		null, "Level22Sc", "Level23Sc", null, null, "Level26Script", "Level27Sc", "Level28Script", null, null };

	[Fact]
	public void EveryLevelStartsFrozenWithItsBriefAndScript()
	{
		for (int level = 1; level <= 30; level++)
		{
			LevelHandler handler = Play.Level(level);
			Assert.Equal(0f, Time.timeScale);
			string brief = Play.Find("MissionBrief").GetComponent<UILabel>().text;
			// Levels 22, 23, 26, 27 and 28 have a brief that does not start with "Level n:"; all
			// other levels do.
			bool replaced = level == 22 || level == 23 || level == 26 || level == 27 || level == 28;
			Assert.Equal(replaced, !brief.StartsWith("Level " + level + ":"));
			// Only six names are probed, and each must be on exactly when it is the level's entry.
			// For example, level 12 has Level12Sc on and the other five off. Level 2's
			// Level2Spawner is not probed, so all six are off for level 2.
			foreach (string script in new[] { "Level1Spawner", "Level12Sc", "Level16", "Level22Sc", "Level28Script", "EnemyGenRandoml" })
				Assert.Equal(script == LevelScripts[level - 1], (handler.GetComponent(script) as MonoBehaviour).enabled);
			// Only levels 12 and 17 run the timer.
			Assert.Equal(level == 12 || level == 17, handler.GetComponent<TimerScript>().enabled);
			Play.Click("btnMissionStart");
			Play.Wait(1.5f);
		}
	}

	[Fact]
	public void MissionStartUnfreezesAndZooms()
	{
		LevelHandler handler = Play.Level(1);
		Assert.Equal(10f, Camera.main.fieldOfView);
		Play.Click("btnMissionStart");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(handler.HudPanel.activeSelf && handler.M24Gun.activeSelf);
		Assert.False(handler.ObjectivePanel.activeSelf);
		Assert.Equal(10f, Camera.main.fieldOfView);
		Assert.True(Play.Active("HiddenSoldier1"));
	}

	[Fact]
	public void MissionWonPaysUnlocksAndShowsPanel()
	{
		LevelHandler handler = Play.Level(17);
		PlayerPrefs.SetInt("NoOfLevelsCleared", 20);
		TotalPointsScript points = handler.GetComponent<TotalPointsScript>();
		points.totalBodyShot = 2;
		// Two body shots and one head shot make the win add 400 coins.
		points.totalHeadShot = 1;
		Play.Click("btnMissionStart");
		Play.Wait(1.5f);
		Assert.Equal(400, PlayerPrefs.GetInt("TotalCoins", 0));
		// A cleared count of 20 stays 20 after winning level 17; set to 3 below, the same win
		// raises it to 17.
		Assert.Equal(20, PlayerPrefs.GetInt("NoOfLevelsCleared", 0));
		Assert.False(handler.HudPanel.activeSelf);
		Play.Wait(3);
		// The complete panel is still hidden 4.5 s after the start and shown by 6.5 s.
		Assert.False(handler.MissionCompletePanel.activeSelf);
		Play.Wait(2);
		Assert.True(handler.MissionCompletePanel.activeSelf);
		Assert.Contains("Mission complete adds showed", Play.Out.ToString());
		Assert.Contains(" ad shown", Play.Out.ToString());
		// The coins are unchanged once the panel shows, so the win paid only once.
		Assert.Equal(400, PlayerPrefs.GetInt("TotalCoins", 0));

		handler = Play.Level(17);
		PlayerPrefs.SetInt("NoOfLevelsCleared", 3);
		Play.Click("btnMissionStart");
		Play.Wait(1.5f);
		Assert.Equal(17, PlayerPrefs.GetInt("NoOfLevelsCleared", 0));
	}

	[Fact]
	public void MissionFailedShowsPanelAdAndMutes()
	{
		LevelHandler handler = Play.Level(1);
		Play.Click("btnMissionStart");
		handler.GetComponent<ScoreScript>().isMissionFailed = true;
		// Once the flag is set, the failed panel appears between 1.1 and 3.1 s, the ad between 3.1
		// and 4.1 s, and the volume drops to 0 between 4.1 and 5.1 s.
		Play.Wait(1.1f);
		Assert.False(handler.HudPanel.activeSelf);
		Assert.False(handler.FailedPanel.activeSelf);
		Play.Wait(2);
		Assert.True(handler.FailedPanel.activeSelf);
		Assert.DoesNotContain("Interstitial ad shown", Play.Out.ToString());
		Play.Wait(1);
		Assert.Contains("Interstitial ad shown", Play.Out.ToString());
		Assert.Equal(1f, AudioListener.volume);
		Play.Wait(1);
		Assert.Equal(0f, AudioListener.volume);

		handler = Play.Level(12);
		// With gameTime 6, RedBG is off at 1.5 s and on at 2.7 s with TimerBG hidden. The failure
		// flag is set by 5.7 s and the panel shows by 8.7 s.
		handler.GetComponent<TimerScript>().gameTime = 6;
		Play.Click("btnMissionStart");
		Play.Wait(1.5f);
		Assert.False(Play.Active("RedBG"));
		Play.Wait(1.2f);
		Assert.True(Play.Active("RedBG") && !Play.Active("TimerBG"));
		Play.Wait(3);
		Assert.True(handler.GetComponent<ScoreScript>().isMissionFailed);
		Play.Wait(3);
		Assert.True(handler.FailedPanel.activeSelf);
	}

	[Fact]
	public void PanelsButtonsPauseResumeAndLeave()
	{
		LevelHandler handler = Play.Level(1);
		Play.Click("btnMissionStart");
		Play.Click("btnNightVision");
		Assert.True(Camera.main.GetComponent<UltraRedRayCamera>().enabled);
		Play.Click("btnNightVision");
		Assert.False(Camera.main.GetComponent<UltraRedRayCamera>().enabled);

		Play.Click("btnPause");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(handler.Player.GetComponent<FPSInputController>().enabled);
		Assert.True(handler.PauseGamePanel.activeSelf);
		Assert.False(handler.HudPanel.activeSelf || handler.M24Gun.activeSelf);
		Play.Click("btnResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(handler.Player.GetComponent<FPSInputController>().enabled);
		Assert.True(handler.HudPanel.activeSelf && handler.M24Gun.activeSelf);
		Assert.False(handler.PauseGamePanel.activeSelf);

		// ScenesLoaded counts every load, so Retry and then Replay must each reload gameplay
		// exactly once.
		int loads = Engine.ScenesLoaded;
		Play.Click("btnPause");
		Play.Click("btnRetry");
		Assert.Equal(loads + 1, Engine.ScenesLoaded);
		Assert.Equal(Scenes.Gameplay, Application.loadedLevel);

		handler = Play.Find("LevelHandler").GetComponent<LevelHandler>();
		Play.Click("btnMissionStart");
		handler.GetComponent<ScoreScript>().isMissionFailed = true;
		Play.Wait(5);
		Play.Click("btnReplay");
		Assert.Equal(loads + 2, Engine.ScenesLoaded);
		// Replay leaves the audio volume at 1.
		Assert.Equal(1f, AudioListener.volume);

		Play.Click("btnMissionStart");
		Play.Click("btnPause");
		Play.Click("btnHome");
		Assert.Equal(Scenes.Menu, Application.loadedLevel);
		// Home from pause opens the menu with timeScale back at 1.
		Assert.Equal(1f, Time.timeScale);

		Play.Level(17);
		levelLoadingScc.isMenuShown = true;
		Play.Click("btnMissionStart");
		Play.Wait(7);
		Play.Click("btnMore");
		Assert.Contains("Open URL: https://store.example/apps/details?id=com.example.game", Play.Out.ToString());
		Play.Click("btnNext");
		// Next stores level 18 as current and reloads gameplay with the level 18 brief.
		Assert.Equal(18, PlayerPrefs.GetInt("CurrentLevel", 0));
		Assert.Equal(Scenes.Gameplay, Application.loadedLevel);
		Assert.StartsWith("Level 18:", Play.Find("MissionBrief").GetComponent<UILabel>().text);
	}

	[Fact]
	public void HiddenTextAndFadingLabels()
	{
		// With the saved level at 4, the hidden string appears in RewardLabel between 24 and 25.5
		// s after the start and its animation plays; with 5, the label stays empty.
		foreach (string saved in new[] { "4", "5" })
		{
			Play.Level(4);
			PlayerPrefs.SetString("levelNumberToShow", saved);
			PlayerPrefs.SetString("HiddenString", "secret");
			var labelObj = new GameObject("RewardLabel");
			UILabel label = labelObj.AddComponent<UILabel>();
			labelObj.AddComponent<Animation>();
			labelObj.AddComponent<RewardLabelController>();
			Play.Click("btnMissionStart");
			Play.Wait(24);
			Assert.Equal("", label.text);
			Play.Wait(1.5f);
			Assert.Equal(saved == "4" ? "secret" : "", label.text);
			Assert.Equal(saved == "4", labelObj.GetComponent<Animation>().isPlaying);
		}

		var fading = new GameObject("FadingLabel");
		UILabel fadingLabel = fading.AddComponent<UILabel>();
		fading.AddComponent<FadeOutScript>();
		Play.Wait(1);
		// FadeOutScript keeps alpha above 0.5 after 1 s and brings it below 0.02 after 4 s.
		Assert.True(fadingLabel.color.a > 0.5f);
		Play.Wait(3);
		Assert.True(fadingLabel.color.a < 0.02f);
	}
}
