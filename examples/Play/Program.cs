// The host: does the Unity player's part for the two games of src/. It builds the scene that is
// asked for and plays it on commands read from standard input, one a line.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Checks the arguments, starts Host on the chosen build list at the given index (0 when none is
/// given), then turns each line of standard input into one Host call until quit, Host.quit or end
/// of input; show prints the level, the last frame's GUI draws and every live object.
/// </summary>
static class Program
{
	const string Usage = "usage: Play ship|plane [INDEX]";

	static int Main(string[] args)
	{
		if (args.Length < 1 || (args[0] != "ship" && args[0] != "plane"))
		{
			Console.Error.WriteLine(Usage);
			return 2;
		}
		Host.Start(args[0] == "ship" ? Scenes.Ship : Scenes.Plane, args.Length > 1 ? int.Parse(args[1]) : 0);
		string line;
		// Host.quit is checked before each read, so a game that quits while running frames ends
		// the loop before the next command.
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			try
			{
				switch (word[0])
				{
					case "frames": Host.Frames(int.Parse(word[1])); break;
					case "key": Host.Hold(word[1]); break;
					case "up": Host.Release(word[1]); break;
					case "mouse": Host.Mouse(Number(word[1]), Number(word[2])); break;
					case "hold": Host.Button(true); break;
					case "release": Host.Button(false); break;
					// Unlike mouse, click counts Y from the top, as GUI rects do; Host.Click flips
					// it and runs one frame with the button newly down.
					case "click": Host.Click(Number(word[1]), Number(word[2])); break;
					case "load": Host.Load(int.Parse(word[1])); break;
					case "show": Show(); break;
					case "quit": return 0;
					default: Console.WriteLine("unknown command: " + word[0]); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// A missing argument (word[1] past the split words) or a number that does not
				// parse ends up here; that command is skipped and the loop goes on.
				Console.WriteLine("commands: frames N, key NAME, up NAME, mouse X Y, hold, release, click X Y, load N, show, quit");
			}
		}
		return 0;
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>
	/// At most two decimals and no trailing zeros: 2.50 prints "2.5", 3.14159 prints "3.14" and 4
	/// prints "4".
	/// </summary>
	static string Text(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

	static string Text(Vector3 v) => "(" + Text(v.x) + ", " + Text(v.y) + ", " + Text(v.z) + ")";

	/// <summary>The last frame's labels, buttons and textures, then each live object.</summary>
	static void Show()
	{
		Console.WriteLine("level " + Host.level);
		// Newlines in labels are escaped so each drawn item stays on one output line.
		foreach (Host.Drawn d in Host.drawn)
			Console.WriteLine(d.kind + " [" + Text(d.rect.x) + " " + Text(d.rect.y) + " " + Text(d.rect.width) + " " + Text(d.rect.height) + "] "
				+ (d.kind == "texture" ? "alpha " + Text(d.alpha) + " " : "") + d.text?.Replace("\n", "\\n"));
		foreach (GameObject o in Host.Objects)
			Console.WriteLine(o.name + " (" + o.tag + ") at " + Text(o.transform.position) + " scale " + Text(o.transform.localScale));
	}
}
