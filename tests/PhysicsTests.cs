/*
 * Checks shell-drop audio and impact sparks, the ragdoll's starting push and pose copy, and the
 * explosive hit with its delayed physics. Each test loads level 2 through Play, builds objects or
 * prefabs by hand, advances simulated time with Play.Wait and then asserts on component state and
 * clone counts.
 */
using UnityEngine;
using Xunit;

/// <summary>Shell drops, ragdolls, the pose copy, the explosive hit and the bomb's push.</summary>
public class PhysicsTests
{
	[Fact]
	public void ShellDropPitchAndCollision()
	{
		Play.Level(2);
		GameObject shell = new GameObject("Shell");
		ShellDrop drop = shell.AddComponent<ShellDrop>();
		drop.Sounds = new[] { new AudioClip("shell") };
		drop.ParticleHit = Engine.Prefab("Spark");
		AudioSource source = shell.GetComponent<AudioSource>();
		// Pitch is expected to be 0.5 at the starting time scale and to follow the time scale once
		// it is set to 0.8.
		Play.Wait(0.1f);
		Assert.Equal(0.5f, source.pitch);
		Time.timeScale = 0.8f;
		Play.Wait(0.1f);
		Assert.Equal(0.8f, source.pitch);
		shell.SendMessage("OnCollisionEnter", new Collision());
		Assert.Single(source.played);
		// One collision plays one clip and spawns one spark, which is expected to be gone four
		// seconds later.
		Assert.Equal(1, Play.Count("Spark(Clone)"));
		Play.Wait(4);
		Assert.Equal(0, Play.Count("Spark(Clone)"));
	}

	[Fact]
	public void RagdollForceAndPoseCopy()
	{
		Play.Level(2);
		GameObject ragdoll = Engine.Prefab("Ragdoll");
		ragdoll.AddComponent<RagdollForce>().startingVelocity = new Vector3(0, 2, 5);
		GameObject limb = new GameObject("Arm");
		limb.transform.SetParent(ragdoll.transform);
		// Gravity is off on both bodies so their velocity comes only from startingVelocity.
		limb.AddComponent<Rigidbody>().useGravity = false;
		ragdoll.AddComponent<Rigidbody>().useGravity = false;
		GameObject copy = Object.Instantiate(ragdoll);
		Play.Wait(0.1f);
		// Every body in the copy, child limb included, should carry the z part of
		// startingVelocity.
		foreach (Rigidbody body in copy.GetComponentsInChildren<Rigidbody>())
			Assert.Equal(5f, body.velocity.z);

		GameObject pose = new GameObject("Pose");
		pose.transform.position = new Vector3(1, 2, 3);
		GameObject arm = new GameObject("Arm");
		arm.transform.SetParent(pose.transform);
		arm.transform.position = new Vector3(4, 5, 6);
		GameObject other = new GameObject("Hand");
		other.transform.SetParent(copy.transform);
		Vector3 otherAt = other.transform.localPosition;
		// Matching goes by child name: the root and Arm take the pose's positions, while Hand has
		// no counterpart in the pose and keeps its local position.
		new GameObject("Keeper").AddComponent<HealthHostage>().CopyTransformsRecurse(pose.transform, copy);
		Assert.Equal(new Vector3(1, 2, 3), copy.transform.position);
		Assert.Equal(new Vector3(4, 5, 6), copy.transform.Find("Arm").position);
		Assert.Equal(otherAt, other.transform.localPosition);
	}

	[Fact]
	public void ExplosiveHitHidesViewAndPushesBody()
	{
		LevelHandler handler = Play.Level(2);
		GameObject barrel = Play.Body("Barrel", 0, 30, "Untagged");
		Rigidbody body = barrel.AddComponent<Rigidbody>();
		body.useGravity = false;
		barrel.AddComponent<HealthEx>().hp = 40;
		hitBody_Exx hit = barrel.AddComponent<hitBody_Exx>();
		GameObject blast = Engine.Prefab("Blast");
		blast.AddComponent<BulletExplosion>();
		blast.transform.position = new Vector3(0, 2, 10);
		hit.myBullet = blast;
		Play.Click("btnMissionStart");
		Play.Shoot("Barrel");
		Assert.False(handler.fpsMain.activeSelf);
		Assert.Equal(1, Play.Count("Blast(Clone)"));
		// Straight after the hit the body is not yet pushed, and the fps view is hidden.
		Assert.Equal(0f, body.velocity.x);
		Play.Wait(4);
		Assert.True(handler.fpsMain.activeSelf);
		Assert.Equal(0, Play.Count("Blast(Clone)"));
		// After four seconds the view returns, the blast is gone, gravity is switched on and the
		// body has moved along positive x.
		Assert.True(body.useGravity);
		Assert.True(body.velocity.x > 0);

		// Hit, then killed within the second: the dead animal does not run on.
		GameObject animal = Play.Body("Animal", 10, 30, "Untagged");
		animal.AddComponent<Rigidbody>().useGravity = false;
		HealthEx health = animal.AddComponent<HealthEx>();
		health.ApplyDamage(40, Vector3.zero, 0);
		Play.Wait(0.5f);
		health.ApplyDamage(60, Vector3.zero, 0);
		// More than a second after the first hit, the clip set by that hit is expected to remain.
		Play.Wait(1);
		Assert.Equal("getHit", animal.GetComponent<Animation>().clip);
	}
}
