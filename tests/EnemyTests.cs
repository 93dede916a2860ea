/*
 * Drives the enemy behaviours in a level scene. Helpers attach each AI script to a body made by
 * Play.Body, and the chase and attack scripts are switched off so that the first shot has to
 * switch them on. Each fact loads a level before it builds bodies, then clicks btnMissionStart
 * before btnFire. It steps time with Play.Wait and reads enabled flags, animator bools, fire-point
 * visibility and agent destinations. The last fact checks that walkers pick more than one
 * destination and that a path follower cycles its waypoints in order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>The enemy kinds before and after the mission's first shot.</summary>
public class EnemyTests
{
	/// <summary>
	/// Adds T and sets its enabled flag in one step. Callers pass false for the scripts whose
	/// switch-on after the shot is asserted later.
	/// </summary>
	static T Ai<T>(GameObject body, bool enabled = true) where T : MonoBehaviour, new()
	{
		T ai = body.AddComponent<T>();
		ai.enabled = enabled;
		return ai;
	}

	static AttackToPlayerr Attacker(GameObject body)
	{
		// myAnimator gets the whole body object here, while WalkRandomlyAI below is given the
		// Animator component instead.
		AttackToPlayerr attack = Ai<AttackToPlayerr>(body, false);
		attack.myAnimator = body;
		attack.firePoint = Play.FirePoint(body);
		return attack;
	}

	static EnemyAI Chaser(GameObject body)
	{
		EnemyAI ai = Ai<EnemyAI>(body, false);
		ai.myAnimator = body;
		ai.firePoint = Play.FirePoint(body);
		return ai;
	}

	/// <summary>
	/// Creates a bare marker at height 0. It is used as a spawn, tower or waypoint position, found
	/// by name or passed in.
	/// </summary>
	static GameObject Point(string name, float x, float z)
	{
		var point = new GameObject(name);
		point.transform.position = new Vector3(x, 0, z);
		return point;
	}

	[Fact]
	public void EnemiesWakeOnTheFirstShot()
	{
		Play.Level(25);
		GameObject wanderer = Play.Body("Wanderer", -40, 60);
		Chaser(wanderer);
		Ai<Enemy>(wanderer);
		GameObject sitter = Play.Body("Sitter", -30, 60);
		Chaser(sitter);
		Ai<SittingEnemyAI>(sitter).myAnimator = sitter;
		GameObject stander = Play.Body("Stander", -20, 60);
		StandingEnemyAI standing = Ai<StandingEnemyAI>(stander);
		standing.myAnimator = stander;
		standing.firePoint = Play.FirePoint(stander);
		GameObject walker = Play.Body("Walker", 20, 60);
		Attacker(walker);
		WalkRandomlyAI walking = Ai<WalkRandomlyAI>(walker);
		walking.myAnimator = walker.GetComponent<Animator>();
		walking.PointsTag = "hideP";
		GameObject wall = Play.Body("WallGuard", 30, 60);
		Attacker(wall);
		Ai<WallEnemyAI>(wall).myAnimator = wall;
		GameObject captor = Play.Body("Captor", 40, 60);
		Attacker(captor);
		Ai<EnemyMoveWithHostage>(captor).myAnimator = captor;
		Point("genPosition", 40, 90);
		GameObject jeep = Play.Body("Jeep", 50, 60);
		JeepEnemyAI jeepAi = Ai<JeepEnemyAI>(jeep);
		jeepAi.myAnimator = jeep;
		jeepAi.firePoint = Play.FirePoint(jeep);
		GameObject runner = Play.Body("Runner", 70, 150);
		Ai<EscapeToDestination>(runner, false);
		Ai<MoveToCaveAI>(runner);
		GameObject tower = Play.Body("Tower", -50, 50);
		TowerEnemyAI towerAi = Ai<TowerEnemyAI>(tower);
		towerAi.myAnimator = tower;
		towerAi.firePoint = Play.FirePoint(tower);
		towerAi.allPos = new[] { Point("TowerA", -50, 45), Point("TowerB", -45, 50), Point("TowerC", -55, 50) };
		towerAi.attackPos = "TowerTop";
		Point("TowerTop", -50, 40);
		Point("attack2", -50, 30);
		// Recorded before the start, so that moving more than one unit in the first two seconds
		// shows Enemy moving the wanderer while EnemyAI is still off.
		Vector3 wandererStart = wanderer.transform.position;
		Play.Click("btnMissionStart");
		Play.Wait(2);
		Assert.True(Vector3.Distance(wandererStart, wanderer.transform.position) > 1);
		// Before any shot, the stander and the tower hold their fire, while the jeep already shows
		// its fire point.
		Assert.False(standing.firePoint.activeSelf);
		Assert.True(jeepAi.firePoint.activeSelf);
		Assert.False(towerAi.firePoint.activeSelf);

		Play.Click("btnFire");
		Play.Wait(0.2f);
		// After the shot, both chasers have EnemyAI on and isFired set on their animators.
		foreach (GameObject chaser in new[] { wanderer, sitter })
		{
			Assert.True(chaser.GetComponent<EnemyAI>().enabled);
			Assert.True(chaser.GetComponent<Animator>().GetBool("isFired"));
		}
		// The OR fails the assert if either idle script is still enabled.
		Assert.False(wanderer.GetComponent<Enemy>().enabled || sitter.GetComponent<SittingEnemyAI>().enabled);
		Assert.True(standing.firePoint.activeSelf);
		// Every AttackToPlayerr body must stop in place: speed 0, isReached set and its FirePoint
		// child shown.
		foreach (GameObject attacker in new[] { walker, wall, captor })
		{
			Assert.True(attacker.GetComponent<AttackToPlayerr>().enabled);
			Assert.Equal(0f, attacker.GetComponent<NavMeshAgent>().speed);
			Assert.True(attacker.GetComponent<Animator>().GetBool("isReached"));
			Assert.True(attacker.transform.Find("FirePoint").gameObject.activeSelf);
		}
		Assert.True(runner.GetComponent<EscapeToDestination>().enabled);
		// The stander's tag is removed, and four seconds later its fire point must be hidden.
		stander.tag = "Untagged";
		Play.Wait(4);
		Assert.False(standing.firePoint.activeSelf);
		// A destroyed GameObject converts to false, so this asserts that the runner has been
		// destroyed.
		Assert.False(runner);
		Assert.True(towerAi.firePoint.activeSelf);
		Assert.True(tower.GetComponent<Animator>().GetBool("isReached"));
	}

	[Fact]
	public void HidingEnemyHidesAttacksAndMovesOn()
	{
		Play.Level(25);
		GameObject hider = Play.Body("Hider", 40, 55);
		HideAndAttackEnemy hiding = Ai<HideAndAttackEnemy>(hider, false);
		hiding.myAnimator = hider;
		hiding.firePoint = Play.FirePoint(hider);
		GameObject hide = Point("Hide", 40, 60);
		hide.tag = "hideP";
		GameObject attack = Point("Attack", 40, 50);
		attack.tag = "AttackPos";
		hiding.allPos = new[] { hide, attack };
		// Only the walking script runs at first; the shot must swap it for HideAndAttackEnemy.
		Ai<HideAndAttackWalk>(hider).PointsTag = "hideP";
		Play.Click("btnMissionStart");
		Play.Click("btnFire");
		Play.Wait(1);
		Assert.True(hiding.enabled);
		Assert.False(hider.GetComponent<HideAndAttackWalk>().enabled);
		// Visibility is sampled every 0.1 s over 30 s and ORed, because the enemy both starts and
		// stops firing, so any single sample may catch it not firing.
		bool fired = false;
		for (int i = 0; i < 300; i++)
		{
			Play.Wait(0.1f);
			fired |= hiding.firePoint.activeSelf;
		}
		Assert.True(fired);
		// The printed log must show that it reached a hide point and that it both started and
		// stopped firing.
		string printed = Play.Out.ToString();
		Assert.Contains("reached to hide", printed);
		Assert.Contains("Fire start", printed);
		Assert.Contains("Fire stope", printed);
	}

	[Fact]
	public void WalkersPickNewPointsAndPathsLoop()
	{
		Play.Reset();
		Play.Load(Scenes.Menu);
		NavMeshAgent menuWalker = Play.Find("MenuWalker0").GetComponent<NavMeshAgent>();
		// A set counts repeated picks of the same point once, so two or more distinct x values
		// prove that a new point was chosen.
		var picked = new HashSet<float>();
		for (int i = 0; i < 60; i++)
		{
			Play.Wait(1);
			picked.Add(menuWalker.destination.x);
		}
		Assert.True(picked.Count >= 2);

		Play.Level(1);
		Play.Click("btnMissionStart");
		NavMeshAgent soldier = Play.Find("HiddenSoldier1").GetComponent<NavMeshAgent>();
		picked.Clear();
		for (int i = 0; i < 120; i++)
		{
			Play.Wait(1);
			picked.Add(soldier.destination.x);
		}
		Assert.True(picked.Count >= 2);

		// The legs Way0 to Way1 and Way1 to Way2 are 20 units each, and the leg from Way2 back to
		// Way0 is about 28.3. The follower starts 1 unit from Way0, inside the 2.5 radius, so Way0
		// is logged first.
		GameObject[] points = { Point("Way0", 0, 30), Point("Way1", 20, 30), Point("Way2", 20, 50) };
		GameObject follower = Point("Follower", 0, 31);
		pathFinderr path = follower.AddComponent<pathFinderr>();
		path.wayPoints = points;
		path.moveSpeed = 10;
		var reached = new List<int>();
		for (int i = 0; i < 300; i++)
		{
			Play.Wait(0.1f);
			for (int p = 0; p < points.Length; p++)
				if (Vector3.Distance(follower.transform.position, points[p].transform.position) < 2.5f && (reached.Count == 0 || reached[reached.Count - 1] != p))
					reached.Add(p);
		}
		// The sequence 0, 1, 2, 0, 1 shows that the follower goes from the last waypoint back to
		// the first instead of stopping or reversing.
		Assert.True(reached.Count >= 5);
		Assert.Equal(new[] { 0, 1, 2, 0, 1 }, reached.GetRange(0, 5).ToArray());
	}
}
