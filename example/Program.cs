// The start: does the engine's host part. It loads the scene "Menu", then reads commands from
// standard input, one a line: send OBJECT METHOD, tap, back, wait SECONDS, show.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main () {
		Application.platform = RuntimePlatform.Android;
		Scenes.Register();
		Loop.Load("Menu");
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Command (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0]) {
			case "send":
				GameObject target = GameObject.Find(words[1]);
				if (target == null) Console.WriteLine("no such object");
				else target.SendMessage(words[2]);
				break;
			case "tap":
				Loop.Tap();
				// The logo's "Tap" button fills the screen, so any tap presses it.
				GameObject tapButton = GameObject.Find("Tap");
				if (tapButton != null) tapButton.SendMessage("IsPressed");
				break;
			case "back":
				Loop.Key(KeyCode.Escape);
				break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); i > 0; i--) Loop.Step();
				break;
			case "show":
				foreach (GameObject o in Loop.objects) if (o.activeInHierarchy) Console.WriteLine(Show(o));
				break;
			default:
				Console.WriteLine("commands: send OBJECT METHOD, tap, back, wait SECONDS, show");
				break;
		}
	}

	private static string Show (GameObject o) {
		string path = o.name;
		for (Transform t = o.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
		Vector3 p = o.transform.position;
		string line = path + " " + p.x.ToString("0.00", CultureInfo.InvariantCulture) + " " + p.y.ToString("0.00", CultureInfo.InvariantCulture);
		TextMesh text = o.GetComponent<TextMesh>();
		if (text != null) line += " \"" + text.text + "\"";
		tk2dBaseSprite sprite = o.GetComponent<tk2dBaseSprite>();
		if (sprite != null) line += " sprite " + sprite.spriteName + (sprite.FlipY ? " flipY" : "");
		return line;
	}
}
