using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scenes the way Application.LoadLevel does and drives them with the host's
/// inputs. What the scripts print is kept in Out.
/// </summary>
static class Play
{
	public static StringWriter Out;

	static Play()
	{
		Scenes.Register();
	}

	public static void Reset()
	{
		PlayerPrefs.DeleteAll();
		Random.InitState(7);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
		levelLoadingScc.isMenuShown = false;
		Out = new StringWriter();
		System.Console.SetOut(Out);
	}

	public static void Load(int scene)
	{
		Engine.LoadScene(scene);
		Settle();
	}

	/// <summary>Runs frames until no further scene loads.</summary>
	public static void Settle()
	{
		int seen;
		do
		{
			seen = Engine.ScenesLoaded;
			Engine.Frame();
		} while (seen != Engine.ScenesLoaded);
	}

	/// <summary>The gameplay scene for that level, from a fresh start.</summary>
	public static LevelHandler Level(int level)
	{
		Reset();
		PlayerPrefs.SetInt("CurrentLevel", level);
		Load(Scenes.Gameplay);
		return Find("LevelHandler").GetComponent<LevelHandler>();
	}

	public static void Click(string name)
	{
		Assert.Null(Host.Click(name));
		Settle();
	}

	public static void Key(KeyCode key)
	{
		Assert.Null(Host.Execute("key " + key));
		Settle();
	}

	public static void Wait(float seconds)
	{
		Engine.Run(seconds);
	}

	/// <summary>A body for the enemy kinds the example has none of: agent, animations, collider.</summary>
	public static GameObject Body(string name, float x, float z, string tag = "Enemy")
	{
		var body = new GameObject(name);
		body.tag = tag;
		body.transform.position = new Vector3(x, 0, z);
		body.AddComponent<UnityEngine.AI.NavMeshAgent>();
		body.AddComponent<Animator>();
		body.AddComponent<Animation>();
		body.AddComponent<Collider>().radius = 1;
		return body;
	}

	/// <summary>A child fire point, off until an AI turns it on.</summary>
	public static GameObject FirePoint(GameObject body)
	{
		var point = new GameObject("FirePoint");
		point.transform.SetParent(body.transform);
		point.SetActive(false);
		return point;
	}

	/// <summary>Aims at the nearest object with that name or tag and fires.</summary>
	public static void Shoot(string nameOrTag)
	{
		Assert.Null(Host.Look(nameOrTag));
		Click("btnFire");
	}

	public static int Count(string name)
	{
		int n = 0;
		foreach (GameObject root in Engine.SceneRoots())
			if (root.name == name) n++;
		return n;
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}
}
