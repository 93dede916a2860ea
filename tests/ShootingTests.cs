/*
 * Drives the shooting flow end to end: body and head shots on patrolling soldiers, the action and
 * bullet cameras, mission completion with coin rewards, and the gun's UI controls. Each test loads
 * a level, presses btnMissionStart and then shoots or clicks through Play and Host, advancing time
 * with Play.Wait. Gun.isFired and PlayerPrefs are shared state the assertions read.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Firing at soldiers and things, the bullet and action cameras, and the gun's controls.</summary>
public class ShootingTests
{
	[Fact]
	public void BodyAndHeadShotsDamageCountAndWakeTheOthers()
	{
		LevelHandler handler = Play.Level(2);
		Play.Click("btnMissionStart");
		Assert.False(Gun.isFired);
		Play.Shoot("Soldier(Clone)");
		Assert.True(Gun.isFired);
		Assert.Equal(1, handler.GetComponent<TotalPointsScript>().totalBodyShot);
		GameObject[] soldiers = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.Equal(3, soldiers.Length);
		// Only the soldier that was hit drops to 60 hp, while the other two stay as they were.
		Assert.Single(soldiers, s => s.GetComponent<Status>().hp == 60);

		AS_ActionCamera actionCam = Object.FindObjectOfType<AS_ActionCamera>();
		// The action camera slows time to 0.05 and looks at the victim without following, and time
		// returns to 1 after 1.6 seconds.
		Assert.Equal(0.05f, Time.timeScale);
		Assert.False(actionCam.Follow);
		Assert.Equal("Soldier(Clone)", actionCam.ObjectLookAt.name);
		Play.Wait(1.6f);
		Assert.Equal(1f, Time.timeScale);

		Play.Wait(0.2f);
		// A shot wakes every soldier: patrolling stops, EnemyAI takes over and isFired is set on
		// its Animator.
		foreach (GameObject soldier in soldiers)
		{
			Assert.False(soldier.GetComponent<patroling>().enabled);
			Assert.True(soldier.GetComponent<EnemyAI>().enabled);
			Assert.True(soldier.GetComponent<Animator>().GetBool("isFired"));
		}
		Play.Wait(8);
		foreach (GameObject soldier in soldiers)
		{
			Assert.True(soldier.GetComponent<Animator>().GetBool("isReached"));
			Assert.True(soldier.transform.Find("FirePoint").gameObject.activeSelf);
		}

		Play.Shoot("Head");
		Assert.Equal(1, handler.GetComponent<TotalPointsScript>().totalHeadShot);
		// The array is the one captured before the kill, so the dead soldier is still in it and is
		// found by having lost its Enemy tag.
		GameObject dead = System.Array.Find(soldiers, s => s.tag != "Enemy");
		Assert.True(dead.GetComponent<Status>().hp <= 0);
		Assert.Equal(0f, dead.GetComponent<NavMeshAgent>().speed);
		Assert.Contains("death", dead.GetComponent<Animator>().triggers);
		Play.Wait(7);
		// Unity's overloaded bool turns false once the object is destroyed, here within seven
		// seconds.
		Assert.False(dead);
	}

	[Theory]
	[InlineData("Enemy", 100, 100)]
	[InlineData("Head", -20, 200)]
	public void LastEnemyGetsTheBulletCamera(string aim, int hpFrozen, int coins)
	{
		LevelHandler handler = Play.Level(1);
		Play.Click("btnMissionStart");
		Play.Wait(1);
		Play.Shoot(aim);
		GameObject victim = Play.Find("HiddenSoldier1");
		Assert.Equal("Untagged", victim.tag);
		Assert.Equal(hpFrozen, victim.GetComponent<Status>().hp);
		// On the last enemy the victim is untagged and its Animator is stopped while one
		// BulletCamera plays, and after six seconds it dies and the mission completes.
		Assert.Equal(0f, victim.GetComponent<Animator>().speed);
		Assert.Equal(1, Play.Count("BulletCamera(Clone)"));
		Play.Wait(6);
		Assert.Equal(0, Play.Count("BulletCamera(Clone)"));
		Assert.True(victim.GetComponent<Status>().hp <= 0);
		Assert.True(handler.MissionCompletePanel.activeSelf);
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfLevelsCleared", 0));
	}

	[Fact]
	public void GunControlsZoomSwitchBurstBreathAndPlainHits()
	{
		LevelHandler handler = Play.Level(2);
		Play.Click("btnMissionStart");
		GameObject wall = Play.Body("Wall", 0, 20, "Untagged");
		wall.AddComponent<Hit_Normal>().Sounds = new[] { new AudioClip("wallHit") };
		Play.Shoot("Wall");
		Assert.Single(wall.GetComponent<AudioSource>().played);
		// A plain hit only plays the surface sound and adds nothing to the body-shot count.
		Assert.Equal(0, handler.GetComponent<TotalPointsScript>().totalBodyShot);
		Play.Wait(2);

		Play.Click("btnZoom");
		Assert.Equal(20f, Camera.main.fieldOfView);
		Play.Click("btnZoom");
		Assert.Equal(60f, Camera.main.fieldOfView);

		Play.Click("switchGun");
		// With only the M24 available, switching keeps it, and once the second gun is marked
		// available the switch alternates between the two.
		Assert.True(handler.M24Gun.activeSelf);
		PlayerPrefs.SetInt(Scenes.GunNames[1] + "Available", 1);
		Play.Click("switchGun");
		Assert.False(handler.M24Gun.activeSelf);
		Assert.True(Play.Active(Scenes.GunNames[1]));
		Play.Click("switchGun");
		Assert.True(handler.M24Gun.activeSelf);

		Play.Click("btnBurstMode");
		Assert.True(Play.Active("btnBurstFire"));
		Assert.False(Play.Active("btnFire") || Play.Active("btnZoom"));
		Assert.Null(Host.Look("Soldier(Clone)"));
		// Host calls return null on success, and a message such as the disabled-button text
		// otherwise.
		Assert.Null(Host.Send("btnBurstFire", "OnPress", true));
		Play.Wait(0.1f);
		Assert.Null(Host.Send("btnBurstFire", "OnPress", false));
		int shots = handler.GetComponent<TotalPointsScript>().totalBodyShot;
		// Holding burst fire for 0.1 s should count at least four body shots, and the count stays
		// unchanged after release.
		Assert.True(shots >= 4);
		Play.Wait(0.5f);
		Assert.Equal(shots, handler.GetComponent<TotalPointsScript>().totalBodyShot);
		Play.Click("btnSingleMode");
		Assert.True(Play.Active("btnFire") && Play.Active("btnZoom"));
		Assert.False(Play.Active("btnBurstFire"));

		FPSController controller = handler.Player.GetComponent<FPSController>();
		Play.Wait(1.5f);
		Play.Click("btnBreath");
		// Holding breath zeroes noiseX and disables the button, and ten seconds later noiseX is
		// back to 0.1 and the button is enabled again.
		Assert.Equal(0f, controller.noiseX);
		Assert.Equal("btnBreath is disabled", Host.Click("btnBreath"));
		Play.Wait(10);
		Assert.Equal(0.1f, controller.noiseX);
		Assert.True(Play.Find("btnBreath").GetComponent<UIButton>().isEnabled);
		// The H key is expected to zero noiseY.
		Play.Key(KeyCode.H);
		Assert.Equal(0f, controller.noiseY);
	}
}
