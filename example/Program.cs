/*
 * Drives the game from text: it opens the preferences file, has Host build the scene through
 * SharkScene.Build, then reads one command per line and turns it into a tap, touch, key press,
 * time step or screen dump. The loop ends on quit, at the end of input, or once Host reports a
 * quit; preferences are saved on each of these exits. Show walks the active UI panels through All
 * and Children, and Line adds sprite names and a locked mark to each entry.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The text-mode player: loads the scene, then runs commands read from standard input. Whatever
/// the game prints goes to standard output.
/// </summary>
public static class Program
{
	const string Help = "commands: tap NAME | touch X Y | esc | wait SECONDS | show | quit";

	/// <summary>
	/// Tags Show lists as the sea: the shark kinds plus the barrel and box tags that SharkScene
	/// gives its prefabs.
	/// </summary>
	static readonly string[] SeaTags = { "BlueShark", "HammerdShark", "SmallFastShark", "BigSlowShark", "WhiteShark", "Barrel", "Box" };

	public static int Main(string[] args)
	{
		// The first argument, if given, names the preferences file; otherwise playerprefs.prefs
		// beside the program is used.
		PlayerPrefs.Open(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "playerprefs.prefs"));
		Host.Load(SharkScene.Build, 1);
		Console.WriteLine(Help);
		string line;
		// QuitRequested is checked before each read, so a quit raised during the previous command
		// ends the loop without waiting for input; a null line means input has ended.
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// Empty entries are dropped, so "tap  Play Button" gives tap, Play, Button, and the
			// tap case joins the rest back with single spaces.
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0])
			{
				case "tap":
					if (!Host.Tap(string.Join(" ", w.Skip(1)))) Console.WriteLine("nothing named " + string.Join(" ", w.Skip(1)) + " on screen");
					break;
				// X and Y are world coordinates, e.g. touch 0 3.
				case "touch": Host.Touch(new Vector3(Number(w[1]), Number(w[2]), 0)); break;
				case "esc": Host.PressKey(KeyCode.Escape); break;
				case "wait": Host.Advance(Number(w[1])); break;
				case "show": Show(); break;
				case "quit": PlayerPrefs.Save(); return 0;
				default: Console.WriteLine(Help); break;
			}
		}
		if (Host.QuitRequested) Console.WriteLine("The player quit.");
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same under any locale; float.Parse throws
	/// FormatException on text that is not a number.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Prints the active screens with their texts and buttons, the sea and the sounds playing.</summary>
	static void Show()
	{
		// Prints a header such as "--- 12.3 s, time scale 1".
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "--- {0:F1} s, time scale {1}", Host.ScaledTime, Time.timeScale));
		// Only direct children of UI that are active in the hierarchy count as screens, so hidden
		// panels stay out of the listing.
		foreach (Transform panel in Children(Host.Find("UI").transform).Where(p => p.gameObject.activeInHierarchy))
		{
			Console.WriteLine("[" + panel.name + "]" + Line(panel));
			foreach (Transform t in All(panel))
			{
				tk2dTextMesh text = t.GetComponent<tk2dTextMesh>();
				// Text meshes with empty text are skipped.
				if (text != null && text.text != "") Console.WriteLine("  " + t.name + ": " + text.text);
			}
			// A button is any active object under the panel with a tk2dUIItem, listed with Line's
			// suffix.
			string[] buttons = All(panel).Where(t => t.GetComponent<tk2dUIItem>() != null).Select(t => t.name + Line(t)).ToArray();
			if (buttons.Length > 0) Console.WriteLine("  buttons: " + string.Join(", ", buttons));
		}
		Console.WriteLine("background: " + Host.Find("Background").GetComponent<SpriteRenderer>().sprite.name);
		foreach (GameObject g in Host.SceneObjects.Where(g => g.activeInHierarchy && SeaTags.Contains(g.tag)))
			Console.WriteLine("  " + g.name + " at " + g.transform.position + (g.GetComponent<PlayerHelthDecrise>()?.sharkStop == true ? " at the boat" : ""));
		Console.WriteLine("sounds: " + string.Join(", ", Host.SceneObjects.Select(g => g.GetComponent<AudioSource>()).Where(a => a != null && a.isPlaying).Select(a => a.name + " " + a.transform.position)));
	}

	/// <summary>
	/// Depth-first walk that yields t, then its descendants; it stops at any inactive object, so
	/// nothing below a hidden child is yielded.
	/// </summary>
	static System.Collections.Generic.IEnumerable<Transform> All(Transform t)
	{
		if (!t.gameObject.activeInHierarchy) yield break;
		yield return t;
		foreach (Transform c in Children(t)) foreach (Transform d in All(c)) yield return d;
	}

	/// <summary>
	/// ToArray takes the children as they are at the call.
	/// </summary>
	static System.Collections.Generic.IEnumerable<Transform> Children(Transform t)
	{
		return Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray();
	}

	/// <summary>
	/// Gives the sprite name in parentheses, unless it is the generic button sprite or blank, then
	/// " [locked]" when an active child shows the lock sprite; CubanShore with its overlay active
	/// prints "CubanShore [locked]".
	/// </summary>
	static string Line(Transform t)
	{
		SpriteRenderer r = t.GetComponent<SpriteRenderer>();
		string art = r != null && r.sprite != null && r.sprite.name != "button" && r.sprite.name != "" ? " (" + r.sprite.name + ")" : "";
		return art + (Children(t).Any(c => c.gameObject.activeInHierarchy && c.GetComponent<SpriteRenderer>() != null && c.GetComponent<SpriteRenderer>().sprite.name == "lock") ? " [locked]" : "");
	}
}
