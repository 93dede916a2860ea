/*
 * Covers each way a mission can be lost. Each fact loads a level, adds bodies or scripts, starts
 * the mission, then shoots or waits and reads the ScoreScript failure flag through Failed. Several
 * facts reload a level midway to test a second case on a fresh scene. The boss fact changes the
 * gameplay scene registration and restores the usual one in a finally block, so that later facts
 * still load the standard scenes.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Enemy fire, hostages, escapees, dogs, the bomb and the boss: each way to fail.</summary>
public class FailureTests
{
	/// <summary>
	/// Looks LevelHandler up by name on every call, so after a reload it reads the current scene's
	/// flag.
	/// </summary>
	static bool Failed()
	{
		return Play.Find("LevelHandler").GetComponent<ScoreScript>().isMissionFailed;
	}

	[Fact]
	public void EnemyFireHurtsThePlayerDownToFailure()
	{
		LevelHandler handler = Play.Level(1);
		Play.Click("btnMissionStart");
		Play.Click("btnFire");
		GameObject firePoint = Play.Find("HiddenSoldier1").transform.Find("FirePoint").gameObject;
		// Waits in one-second steps for up to 300 s and stops as soon as the mission fails.
		for (int i = 0; i < 300 && !Failed(); i++)
			Play.Wait(1);
		Assert.True(firePoint.activeSelf);
		// One printed health reading on the way down must be 0.90.
		Assert.Contains("Player health: 0.90", Play.Out.ToString());
		Assert.True(Failed());
		Play.Wait(3);
		Assert.True(handler.FailedPanel.activeSelf);

		// With health off and the soldier untagged, the count of bullet clones must not grow over
		// five seconds, so the untagged enemy has stopped shooting.
		handler.Player.GetComponent<PlayerHealth>().enabled = false;
		int shots = Play.Count("EnemyBullet(Clone)");
		Play.Find("HiddenSoldier1").tag = "Untagged";
		Play.Wait(5);
		Assert.Equal(shots, Play.Count("EnemyBullet(Clone)"));
	}

	[Fact]
	public void ShootingHostageOrLettingEscapeeRunFails()
	{
		Play.Level(2);
		GameObject hostage = Play.Body("Hostage", 0, 40, "Hostage");
		hostage.AddComponent<HealthHostage>().hp = 40;
		hostage.AddComponent<HitBody_Hostage>();
		Play.Click("btnMissionStart");
		Play.Shoot("Hostage");
		// A single shot at the hostage fails the mission at once, untags it and fires exactly one
		// animator trigger.
		Assert.True(Failed());
		Assert.Equal("Untagged", hostage.tag);
		Assert.Single(hostage.GetComponent<Animator>().triggers);

		Play.Level(2);
		GameObject escapee = Play.Body("Escapee", 0, 185);
		EscapeEnemyyy escape = escapee.AddComponent<EscapeEnemyyy>();
		escape.myAnimator = escapee;
		escape.runningSpeed = 10;
		Play.Click("btnMissionStart");
		// Starting at z 185 with runningSpeed 10, the escapee has not failed the mission after 0.9
		// s, has failed it by about 10.9 s and has been destroyed by then.
		Play.Wait(0.9f);
		Assert.False(Failed());
		Play.Wait(10);
		Assert.True(Failed());
		Assert.False(escapee);
	}

	[Fact]
	public void DogsRunInOrDieShot()
	{
		LevelHandler handler = Play.Level(2);
		GameObject dog = Play.Body("Dog", 0, 20);
		dog.AddComponent<DogAi>().enabled = false;
		dog.AddComponent<DogNormalBehav>();
		Play.Click("btnMissionStart");
		Play.Click("btnFire");
		// The shot switches the dog from DogNormalBehav to DogAi.
		Assert.True(dog.GetComponent<DogAi>().enabled);
		Assert.False(dog.GetComponent<DogNormalBehav>().enabled);
		Play.Wait(3);
		// Within three seconds, SpBlack shows, time slows to 0.3, player input is off and the
		// mission fails; four seconds later timeScale is back to 1.
		Assert.True(handler.SpBlack.activeSelf);
		Assert.Equal(0.3f, Time.timeScale);
		Assert.False(handler.Player.GetComponent<FPSInputController>().enabled);
		Assert.True(Failed());
		Play.Wait(4);
		Assert.Equal(1f, Time.timeScale);

		Play.Level(2);
		GameObject shotDog = Play.Body("ShotDog", 0, 40);
		shotDog.AddComponent<HealthhDog>().hp = 40;
		shotDog.AddComponent<HitBody_Dog>();
		Play.Click("btnMissionStart");
		Play.Shoot("ShotDog");
		// A shot dog is untagged and stopped, plays a clip whose name starts with Death, and is
		// destroyed within seven seconds.
		Assert.Equal("Untagged", shotDog.tag);
		Assert.Equal(0f, shotDog.GetComponent<NavMeshAgent>().speed);
		Assert.StartsWith("Death", shotDog.GetComponent<Animation>().clip);
		Play.Wait(7);
		Assert.False(shotDog);
	}

	[Fact]
	public void BombShotDeadAsHostageFailsAsEnemyGoes()
	{
		// The same bomb is set up under each tag. Tagged Enemy, it is destroyed within 0.1 s of
		// the shot. Tagged Hostage, it stays, switches on BombAI and gravity, gains a positive z
		// velocity, and fails the mission only after the extra four seconds.
		foreach (string tag in new[] { "Hostage", "Enemy" })
		{
			Play.Level(2);
			GameObject bomb = Play.Body("Bomb", 0, 40, tag);
			bomb.AddComponent<Rigidbody>().useGravity = false;
			bomb.AddComponent<Status_bomb>().hp = 40;
			bomb.AddComponent<HitBody_bomb>();
			bomb.AddComponent<BombAI>().enabled = false;
			Play.Click("btnMissionStart");
			Play.Shoot("Bomb");
			Play.Wait(0.1f);
			// !bomb is true once the bomb is destroyed, so destruction must happen exactly for the
			// Enemy tag.
			Assert.Equal(tag == "Enemy", !bomb);
			if (tag == "Hostage")
			{
				Assert.True(bomb.GetComponent<BombAI>().enabled);
				Assert.True(bomb.GetComponent<Rigidbody>().useGravity);
				Assert.True(bomb.GetComponent<Rigidbody>().velocity.z > 0);
				Assert.False(Failed());
				Play.Wait(4);
				Assert.True(Failed());
			}
		}
	}

	[Fact]
	public void BossComesOnceFailsAtItsPointAndLosesBar()
	{
		try
		{
			// Changes the gameplay registration for this fact only; Scenes.Register in the finally
			// block puts the usual registration back even if an assert throws.
			Engine.RegisterScene(Scenes.Gameplay, "Level_300", Scenes.BuildGameplay);
			LevelHandler handler = Play.Level(2);
			GameObject boss = Engine.Prefab("Boss");
			boss.AddComponent<NavMeshAgent>();
			boss.AddComponent<Animator>();
			BossEnemyAI ai = boss.AddComponent<BossEnemyAI>();
			ai.myAnimator = boss;
			ai.runningSpeed = 30;
			GameObject curtain = new GameObject("Curtain");
			InvisibleMySelf invisible = curtain.AddComponent<InvisibleMySelf>();
			invisible.bossEnemy = boss;
			new GameObject("hideAndAttackEnemy");
			GameObject jeep = new GameObject("LastLevelJeep");
			jeep.AddComponent<VehicleAII>().enabled = false;
			Play.Click("btnMissionStart");
			Assert.False(handler.HudPanel.activeSelf);
			handler.Player.GetComponent<FPSInputController>().enabled = false;
			// Called twice, yet exactly one Boss(Clone) must exist afterwards, so the second call
			// spawns no second boss.
			invisible.DisableMee();
			invisible.DisableMee();
			Assert.False(curtain.activeSelf);
			Assert.True(handler.HudPanel.activeSelf);
			Assert.True(handler.Player.GetComponent<FPSInputController>().enabled);
			Assert.Equal(1, Play.Count("Boss(Clone)"));
			// Within ten seconds at runningSpeed 30, the mission fails, the jeep's VehicleAII is
			// on and has moved it past z 10, and the boss clone is gone.
			Play.Wait(10);
			Assert.True(Failed());
			Assert.True(jeep.GetComponent<VehicleAII>().enabled);
			Assert.True(jeep.transform.position.z > 10);
			Assert.Equal(0, Play.Count("Boss(Clone)"));
		}
		finally
		{
			Scenes.Register();
		}

		Play.Level(2);
		GameObject chief = Play.Body("Chief", 0, 40);
		StatusBosss status = chief.AddComponent<StatusBosss>();
		status.hp = 40;
		status.healthBarr = new GameObject("BossBar").AddComponent<UISprite>();
		chief.AddComponent<HitBodyBosss>();
		Play.Click("btnMissionStart");
		Play.Shoot("Chief");
		// One shot must leave the bar at 0.7, compared to three decimal places.
		Assert.Equal(0.7f, status.healthBarr.fillAmount, 3);
	}
}
