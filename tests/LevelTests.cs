/*
 * Checks how levels place their enemies. Spawner levels are loaded under several random seeds, and
 * the Soldier clones among the scene roots are counted and checked for spacing. Wave levels run
 * while every enemy is untagged each second, so that spawning continues up to each cap.
 * Scene-enemy levels are checked for which named soldiers end up active and tagged Enemy.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>How each level puts its enemies into the gameplay scene.</summary>
public class LevelTests
{
	const string Clone = "Soldier(Clone)";

	/// <summary>
	/// Only scene roots are scanned, so a clone parented under another object is not counted.
	/// </summary>
	static List<Vector3> ClonePositions()
	{
		var found = new List<Vector3>();
		foreach (GameObject root in Engine.SceneRoots())
			if (root.name == Clone) found.Add(root.transform.position);
		return found;
	}

	/// <summary>Untags every enemy each second, so that the level keeps spawning to its cap.</summary>
	static void KillAllFor(float seconds)
	{
		// The loop counts whole seconds, so a fractional argument rounds up: 10.5 gives 11 waits.
		for (int s = 0; s < seconds; s++)
		{
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
				enemy.tag = "Untagged";
			Play.Wait(1);
		}
	}

	[Fact]
	public void SpawnersPlaceTheirCountAtDistinctPoints()
	{
		Play.Level(1);
		Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.True(Play.Active("HiddenSoldier1") && Play.Active("Level1Data"));

		// The index is the level number, and indices 0 and 1 are unused: levels 2, 3, 5 and 6
		// expect 3 clones, level 4 expects 2, and levels 7 to 9 expect 5.
		int[] counts = { 0, 0, 3, 3, 2, 3, 3, 5, 5, 5 };
		for (int level = 2; level <= 9; level++)
		{
			bool pointZero = false;
			for (int seed = 0; seed < 8; seed++)
			{
				Play.Level(level);
				// Seeding after Play.Level but before the gameplay reload makes that load's random
				// placement follow the seed.
				Random.InitState(seed);
				Play.Load(Scenes.Gameplay);
				List<Vector3> at = ClonePositions();
				Assert.Equal(counts[level], at.Count);
				for (int i = 0; i < at.Count; i++)
					for (int j = i + 1; j < at.Count; j++)
						Assert.True(Vector3.Distance(at[i], at[j]) > 5, "level " + level);
				Vector3 zero = GameObject.FindGameObjectsWithTag("EnemyGenPos")[0].transform.position;
				pointZero |= at.Exists(p => Vector3.Distance(p, zero) < 1);
			}
			// Over eight seeds, every level except 4 must put a clone within 1 unit of the first
			// EnemyGenPos point at least once, and level 4 must never do so.
			Assert.Equal(level != 4, pointZero);
		}
	}

	[Fact]
	public void WaveLevelsSpawnUpToTheirCaps()
	{
		Play.Level(12);
		Play.Click("btnMissionStart");
		Assert.True(Play.Active("genPosition") && Play.Active("HumanHome1"));
		Play.Wait(6);
		// Level 12 has 4 clones after 6 s and reaches 10 when its enemies are cleared every
		// second.
		Assert.Equal(4, Play.Count(Clone));
		KillAllFor(10);
		Assert.Equal(10, Play.Count(Clone));

		foreach (int level in new[] { 13, 15 })
		{
			Play.Level(level);
			Play.Click("btnMissionStart");
			KillAllFor(12);
			// Under the same clearing, level 13 settles at 6 clones and level 15 at 7.
			Assert.Equal(level == 13 ? 6 : 7, Play.Count(Clone));
		}

		Play.Level(27);
		Play.Click("btnMissionStart");
		Play.Wait(2);
		// Level 27 has 2 tagged enemies after 2 s and reaches 20 clones.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
		KillAllFor(12);
		Assert.Equal(20, Play.Count(Clone));

		LevelHandler handler = Play.Level(25);
		handler.gameObject.AddComponent<Level29Sc>().EscapeEnemy = Engine.Prefab("Runner");
		Play.Click("btnMissionStart");
		Play.Wait(20);
		// Level29Sc added to level 25 with a Runner prefab gives 10 runners after 20 s and 16
		// after 40 s.
		Assert.Equal(10, Play.Count("Runner(Clone)"));
		Play.Wait(20);
		Assert.Equal(16, Play.Count("Runner(Clone)"));
	}

	[Fact]
	public void LevelsSwitchOnTheirSceneEnemies()
	{
		var expected = new Dictionary<int, string[]> {
			{ 14, new[] { "HiddenSoldier1", "HiddenSoldier2", "HiddenSoldier3", "HiddenSoldier4", "HiddenSoldier5" } },
			{ 16, new[] { "HiddenSoldier1", "HiddenSoldier2", "HiddenSoldier3" } },
			{ 22, new[] { "HiddenSoldier1", "HiddenSoldier2" } },
			{ 23, new[] { "HiddenSoldier3", "HiddenSoldier4" } },
			{ 26, new[] { "HiddenSoldier1", "HiddenSoldier2", "HiddenSoldier3" } },
			{ 28, new[] { "HiddenSoldier4", "HiddenSoldier5" } } };
		foreach (var level in expected)
		{
			Play.Level(level.Key);
			Play.Click("btnMissionStart");
			Play.Wait(0.5f);
			// The tagged count must equal the list length, so no other scene soldier is switched
			// on.
			Assert.Equal(level.Value.Length, GameObject.FindGameObjectsWithTag("Enemy").Length);
			foreach (string name in level.Value)
				Assert.True(Play.Active(name), level.Key + " " + name);
		}

		Play.Level(17);
		Assert.True(Play.Active("Laptop") && Play.Active("Bomb"));
		// Level 17 shows the real laptop and bomb and hides both dummies.
		Assert.False(Play.Active("DummyLaptop") || Play.Active("DummyBomb"));
	}
}
