// The start: does the Unity player's part for the game's scripts. It builds the scenes, starts at
// scene 0 or at the scene whose index is its first argument, takes the player's input from
// standard input a line at a time and, after each line, prints what the screen shows.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main(string[] args) {
		Scenes.Register();
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		for (string line; !Host.quit && (line = Console.ReadLine()) != null; ) {
			if (Play(line.Trim())) Console.WriteLine(Screen());
			else Console.Error.WriteLine("unknown input: " + line);
		}
	}

	// `1`, `2`, `3` and `Escape` press that key for a frame, `Fire1` clicks the button (down in
	// one frame, up in the next), and any other number lets that many seconds of frames pass.
	public static bool Play(string line) {
		double seconds;
		if (line == "1" || line == "2" || line == "3" || line == "Escape") {
			Host.Frame(line);
		} else if (line == "Fire1") {
			Host.Frame("Fire1");
			if (!Host.quit) Host.Frame(null, "Fire1");
		} else if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (int i = 0; i < Math.Round(seconds / 0.02) && !Host.quit; i++) Host.Frame();
		} else {
			return false;
		}
		return true;
	}

	// The scene's index, each UI Text's text, and where the title arrow, the finger bar and the
	// scaling object stand.
	public static string Screen() {
		var screen = "scene " + Application.loadedLevel;
		foreach (var obj in Host.scene) {
			var text = obj.GetComponent<Text>();
			if (text) screen += " | " + obj.name + ": " + text.text;
			if (obj.name == "Arrow" || obj.name == "Bar") screen += " | " + obj.name + " at " + obj.transform.localPosition.y.ToString("f0", CultureInfo.InvariantCulture);
			if (obj.name == "ScaleObject") screen += " | size " + obj.transform.localScale.x.ToString("f2", CultureInfo.InvariantCulture);
		}
		return screen;
	}
}
