/*
 * Turns one line of text into one player action on the running game, then advances the engine by a
 * frame. call, trigger and leave reach scripts through SendMessage on an active object found by
 * name. kill raises the shared kill count and plays the enemy death sound. wait steps many frames
 * itself. screen only prints each root object's tree through Show. Bad input is caught and printed
 * as an error line, and then no frame runs.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a player does on the device, one command a line; each but wait and screen is followed by a
/// frame. Enemies and weapons are outside this code, so kill does what an enemy's death does here.
/// </summary>
public static class Commands
{
	public const string Usage = "commands: call <object> <method> [int or object name], key <KeyCode>, trigger <object> <tag>, leave <object> <tag>, kill, wait <seconds>, screen";

	public static void Run (string line)
	{
		// RemoveEmptyEntries keeps doubled spaces from making empty words, so a blank or all-space
		// line gives zero words and returns without a frame.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			switch (words[0])
			{
			case "call":
				// Argument turns "5" into the int 5 and any other word into the active object of
				// that name, so "call Player Hit 5" sends Hit(5).
				Find (words[1]).SendMessage (words[2], words.Length > 3 ? Argument (words[3]) : null);
				break;
			case "key":
				Host.Press (Enum.Parse<KeyCode> (words[1]));
				break;
			case "trigger":
			case "leave":
				// The collider comes from the first active object with the tag and is null if that
				// object has none; the script's OnTriggerEnter or OnTriggerExit receives it as is.
				var other = GameObject.FindGameObjectWithTag (words[2]) ?? throw new ArgumentException ("no active object tagged " + words[2]);
				Find (words[1]).SendMessage (words[0] == "trigger" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider> ());
				break;
			case "kill":
				Constant.killEnemy++;
				AudioManager._Instance.EnemyDeath ();
				break;
			case "wait":
				// The limit is parsed on every pass. For wait 0.05, t runs 0, 0.02 and 0.04, so
				// three frames of 0.02 s run. wait 0 runs none.
				for (float t = 0; t < float.Parse (words[1], CultureInfo.InvariantCulture); t += Host.FrameLength)
					Host.Step (Host.FrameLength);
				return;
			case "screen":
				foreach (var go in Host.Objects)
					if (go.transform.parent == null)
						Show (go, 0);
				return;
			default:
				throw new ArgumentException (Usage);
			}
		}
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException)
		{
			Host.Print ("[error] " + line + ": " + e.Message);
			return;
		}
		Host.Step (Host.FrameLength);
	}

	static GameObject Find (string name) { return GameObject.Find (name) ?? throw new ArgumentException ("no active object named " + name); }

	static object Argument (string word) { return int.TryParse (word, out int number) ? number : Find (word); }

	// The renderer's stand-in: the active objects, their texts, buttons and images.
	static void Show (GameObject go, int depth)
	{
		// An inactive object returns before its children are visited, so its whole subtree is left
		// out of the printout.
		if (!go.activeSelf)
			return;
		var line = new string (' ', depth * 2) + go.name;
		var text = go.GetComponent<Text> ();
		if (text != null)
			line += " \"" + text.text + "\"";
		var button = go.GetComponent<Button> ();
		if (button != null)
			line += button.interactable ? " [button]" : " [button, disabled]";
		var image = go.GetComponent<Image> ();
		if (image != null)
			line += string.Format (CultureInfo.InvariantCulture, " [image{0}, fill {1:0.##}, alpha {2:0.##}]", image.enabled ? "" : ", hidden", image.fillAmount, image.color.a);
		var icon = go.GetComponent<bl_MiniMapItem> ();
		if (icon != null && !icon.IconShown)
			line += " [off the minimap]";
		// Only the x scale is checked.
		if (go.transform.localScale.x == 0)
			line += " [scaled to 0]";
		Host.Print (line);
		for (int i = 0; i < go.transform.childCount; i++)
			Show (go.transform.GetChild (i).gameObject, depth + 1);
	}
}
