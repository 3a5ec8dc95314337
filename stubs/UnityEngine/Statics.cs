// Stand-in for the Unity engine's static services (Time, PlayerPrefs, Input, Application, Debug):
// only the members the game's scripts call, written for this project. Not Unity's code.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Seconds of the last frame, scaled by timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	/// <summary>Kept in a file (one "key=value" line each) so values survive a restart; Save writes it.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>Host: reads the file that later Saves write.</summary>
		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.LastIndexOf('=');
				if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
			}
		}

		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Save()
		{
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>Host and tests may set it; the device is online by default.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>The last address opened; no browser here.</summary>
		public static string openedURL;

		/// <summary>Destroys the scene at the end of the frame and builds it again; statics stay.</summary>
		public static void LoadLevel(int index) { Host.reloadPending = true; }

		public static void Quit() { PlayerPrefs.Save(); Host.quit = true; }

		public static void OpenURL(string url) { openedURL = url; Debug.Log("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
