// Does Unity's part: registers the composed scenes, loads the first one and runs the player loop from typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Printed after any line that Run rejects, whether the first word is unknown or the arguments
	/// are malformed.
	/// </summary>
	const string Commands = "commands: wait N [SECONDS] | hold KEY[+KEY...] N | click NAME | look";

	static void Main(string[] args)
	{
		Scenes.RegisterAll();
		// The first command-line argument names the scene to load; with no arguments the scene
		// "Init" is loaded.
		Host.LoadScene(args.Length > 0 ? args[0] : "Init");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A null separator splits on whitespace, and RemoveEmptyEntries drops the empty pieces
			// that runs of spaces leave, so "wait   5" gives two words and a blank line gives
			// none.
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// The trimmed line goes along so that click can take a name that contains spaces.
			if (!Run(words, line.Trim()))
				Console.WriteLine(Commands);
		}
	}

	static bool Run(string[] words, string line)
	{
		int frames;
		switch (words[0])
		{
			case "wait":
				// Without a third word each step lasts 1/60 s, so "wait 30" calls Step(30,
				// 0.0166…) and "wait 30 0.5" calls Step(30, 0.5); InvariantCulture makes "0.5"
				// parse in any locale.
				float length = 1f / 60;
				// Rejects a missing or negative frame count, more than three words, and a length
				// that doesn't parse or is zero or below.
				if (words.Length < 2 || words.Length > 3 || !int.TryParse(words[1], out frames) || frames < 0
					|| words.Length == 3 && (!float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out length) || length <= 0))
					return false;
				Host.Step(frames, length);
				return true;

			case "hold":
				if (words.Length != 3 || !int.TryParse(words[2], out frames) || frames < 0)
					return false;
				string[] names = words[1].Split('+');
				KeyCode[] keys = new KeyCode[names.Length];
				for (int i = 0; i < names.Length; i++)
				{
					// Names are matched case-insensitively. IsDefined rejects a numeric word such
					// as "999", which Enum.TryParse accepts but which names no KeyCode member.
					if (!Enum.TryParse<KeyCode>(names[i], true, out keys[i]) || !Enum.IsDefined(typeof(KeyCode), keys[i]))
						return false;
				}
				// The keys are held for the given number of frames, then Hold is called with no
				// keys. "hold LeftArrow+Space 10", for example, holds two keys for ten frames.
				Host.Hold(keys);
				Host.Step(frames);
				Host.Hold();
				return true;

			case "click":
				if (words.Length < 2)
					return false;
				// words[0] is "click" and the line is trimmed, so the line starts with "click" and
				// the name is everything after it, spaces included: "click Play Again" gives "Play
				// Again".
				string name = line.Substring(line.IndexOf("click") + 5).Trim();
				// An object that isn't found prints "no NAME", but the command still counts as
				// valid, so the usage text is not shown.
				if (!Host.Click(name))
					Console.WriteLine("no " + name);
				return true;

			case "look":
				if (words.Length != 1)
					return false;
				// Trailing line breaks are removed so that WriteLine ends the output with exactly
				// one.
				Console.WriteLine(Host.Look().TrimEnd('\r', '\n'));
				return true;
		}
		return false;
	}
}
