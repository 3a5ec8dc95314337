using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does: the example's scene, driven through the engine stand-in's
/// host, with the game's statics as a new process has them and its own PlayerPrefs file.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>The game's statics as a new process has them, read before any test runs the game.</summary>
	static readonly Dictionary<FieldInfo, object> startValues = typeof(GameManager).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	readonly string prefs = Path.Combine(Path.GetTempPath(), "shark-test-" + Guid.NewGuid() + ".prefs");

	/// <summary>Starts the game on a device whose saved values are these.</summary>
	protected void Boot(params (string key, int value)[] saved)
	{
		File.WriteAllLines(prefs, saved.Select(s => s.key + "=" + s.value));
		Restart();
	}

	/// <summary>Starts the program again on the same saved values.</summary>
	protected void Restart()
	{
		foreach (KeyValuePair<FieldInfo, object> f in startValues) f.Key.SetValue(null, f.Value);
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.openedURL = null;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Social.localUser = new LocalUser();
		Social.SignInAnswer = false;
		Social.signInRequests = Social.leaderboardsShown = 0;
		Social.reportedScores.Clear();
		AppLovin.Calls.Clear();
		Chartboost.Calls.Clear();
		Host.Errors.Clear();
		PlayerPrefs.Open(prefs);
		Host.Load(SharkScene.Build, 1);
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Host.Errors);
	}

	/// <summary>The value in the PlayerPrefs file, as the next start reads it.</summary>
	protected int OnDisk(string key)
	{
		string line = File.ReadAllLines(prefs).FirstOrDefault(l => l.StartsWith(key + "="));
		return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
	}

	protected static void Tap(string name) { Assert.True(Host.Tap(name), name + " is not on screen"); }

	protected static void Wait(float seconds) { Host.Advance(seconds); }

	/// <summary>Runs frames until the named object is on screen, for at most that many seconds.</summary>
	protected static GameObject WaitFor(string name, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !Shown(name); i++) Host.Step();
		Assert.True(Shown(name), name + " never came");
		return Host.Find(name);
	}

	protected static bool Shown(string name) { return Host.Find(name) != null; }

	protected static string Text(string name) { return Host.Find(name).GetComponent<tk2dTextMesh>().text; }

	protected static T Find<T>(string name) where T : class { return Host.Find(name).GetComponent<T>(); }

	protected static GameObject[] Tagged(params string[] tags)
	{
		return Host.SceneObjects.Where(g => g.activeInHierarchy && tags.Contains(g.tag)).ToArray();
	}

	protected static GameObject[] Sharks() { return Tagged("BlueShark", "HammerdShark", "SmallFastShark", "BigSlowShark", "WhiteShark"); }

	/// <summary>Play, a map, then Start Game in the weapon store.</summary>
	protected static void Play(string map)
	{
		Tap("PlayButton");
		Tap(map);
		Tap("StartGame");
	}

	/// <summary>Stops the sentry gun, so that only the test's own shots hit.</summary>
	protected static void StopSentry() { SentryGunScript.instance.StopAllCoroutines(); }

	/// <summary>Puts a shark of the prefab at a point, as the spawner would.</summary>
	protected static GameObject Spawn(GameObject prefab, float x, float y)
	{
		GameObject shark = UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, -1.5f), Quaternion.identity) as GameObject;
		PowerUpScript.instance.ListOfSharks.Add(shark);
		return shark;
	}
}
