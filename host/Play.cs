// The typed commands: each runs frames of the game and the screen of the last frame is printed.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Only one command runs per call, and its frames run before the call returns. A null result means
/// success, and Program then prints just the screen; any other string is printed first as a
/// message.
/// </summary>
public static class Play
{
	/// <summary>Runs one command; answers a message when the command is not understood.</summary>
	public static string Run(string line)
	{
		// The line splits into at most two pieces: the command word and everything after it as one
		// argument, so "type hello world" keeps its spaces. A blank line gives no words and runs
		// nothing.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return null;
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
		case "wait":
			Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
			break;
		// A press spans two frames, so the button is down during the first frame and up during the
		// second.
		case "press":
			Engine.Hold(arg);
			Engine.Frame();
			Engine.Release(arg);
			Engine.Frame();
			break;
		case "hold":
			Engine.Hold(arg);
			Engine.Frame();
			break;
		case "release":
			Engine.Release(arg);
			Engine.Frame();
			break;
		case "axis":
			string[] axis = arg.Split(' ');
			Engine.SetAxis(axis[0], float.Parse(axis[1], CultureInfo.InvariantCulture));
			Engine.Frame();
			break;
		case "type":
			Engine.Type(arg);
			Engine.Frame();
			break;
		case "click":
			Engine.Click(arg);
			Engine.Frame();
			Engine.Frame();
			break;
		case "slide":
			string[] slider = arg.Split(' ');
			// The argument is the slider's index and then its new value, for example "slide 0
			// 0.5".
			Engine.Slide(int.Parse(slider[0]), float.Parse(slider[1], CultureInfo.InvariantCulture));
			Engine.Frame();
			break;
		case "tap":
			// Tap is the only command that reports a miss, and on a miss no frame runs.
			if (!Engine.Tap(arg)) return "no object " + arg;
			Engine.Frame();
			break;
		case "objects":
			// This command runs no frame. It lists each active object with its path from the root
			// and its world position.
			return string.Join("\n", Engine.ActiveObjects.Select(g => "object: " + Path(g.transform) + " " + g.transform.position));
		default:
			return "commands: wait S, press B, hold B, release B, axis A V, type TEXT, click TEXT, slide N V, tap NAME, objects";
		}
		return null;
	}

	/// <summary>
	/// The path is built by recursion up to the root, so "Area" under "DaggerTrap" prints as
	/// "DaggerTrap/Area".
	/// </summary>
	static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;

	/// <summary>The last frame's screen: each distinct label, button, slider and texture, and the 3D texts.</summary>
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder();
		// Grouping on the (kind, text) pair itself prints each distinct entry once, in order of
		// first appearance.
		foreach (var drawn in Engine.Screen.GroupBy(d => d))
		{
			(string kind, string text) = drawn.Key;
			if (text.Trim() == "") continue;
			sb.Append(kind).Append(": ").Append(text.Replace("\n", " "));
			// Only textures show their repeat count: three identical textures print as "texture:
			// name x3", while repeats of other kinds simply vanish.
			if (kind == "texture" && drawn.Count() > 1) sb.Append(" x").Append(drawn.Count());
			sb.Append('\n');
		}
		foreach (GameObject g in Engine.ActiveObjects)
			if (g.GetComponent<TextMesh>() is TextMesh t && t.text != "") sb.Append("text: ").Append(t.text).Append('\n');
		return sb.ToString();
	}
}
