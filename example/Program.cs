// The start: plays the game for a short run as Unity would, with the levels that Levels sets up, and prints what the
// objects show at each step.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	static string Shown(string name) { return name + (Levels.Find(name).active ? " shown" : " hidden"); }
	static string Text(string name) { return name + " " + Levels.Find(name).GetComponent<tk2dTextMesh>().text; }

	static void Main()
	{
		// Only records the level name; the objects come from Levels.Intro.
		Application.LoadLevel("intro");
		Levels.Intro();
		// The first frame runs each script's Start and then its Update.
		Engine.Frame(0.1f);
		Console.WriteLine("1. intro plays " + string.Join(", ", new[] { "splash", "fly2", "annim", "topmask", "bottommask", "toproll", "bottomroll" }.Select(name => Levels.Find(name).animation.playing)) + ", stopp " + Levels.Find("bee").GetComponent<tk2dSpriteAnimator>().playing);
		// Frames of 0.1 s run until a script records another level; the tests expect Flappy after
		// about seven seconds.
		while (Application.loadedLevelName == "intro")
			Engine.Frame(0.1f);
		Console.WriteLine("   after " + Time.time.ToString("0.0") + " s level " + Application.loadedLevelName + ", playy " + PlayerPrefs.GetString("playy"));

		Levels.Flappy();
		Engine.Frame(0.02f);
		Console.WriteLine("2. " + Shown("menu") + ", " + Shown("gameplay"));
		// Tapping play loads Flappy again, so the level is rebuilt. PlayerPrefs carry over, while
		// the objects are new.
		Engine.Touch(Levels.Find("playCollider"), TouchPhase.Ended, 0.02f);
		Levels.Flappy();
		Engine.Frame(0.02f);
		Console.WriteLine("   tap playCollider: playy " + PlayerPrefs.GetString("playy") + ", level " + Application.loadedLevelName + ", " + Shown("menu") + ", " + Shown("gameplay"));

		GameObject player = Levels.Find("player");
		Engine.Touch(Levels.Find("tapany"), TouchPhase.Ended, 0.02f);
		Console.WriteLine("3. tap tapany: " + Shown("pauseCollider") + ", " + Shown("score") + ", " + Shown("startbg") + ", " + Shown("tree"));
		// A touch that begins on the player makes it fly up.
		Engine.Touch(player, TouchPhase.Began, 0.02f);
		Console.WriteLine("   tap player: gravity " + player.rigidbody.useGravity + ", velocity y " + player.rigidbody.velocity.y + ", plays " + player.animation.playing);

		GameObject trunk = Levels.Find("trunk up");
		// Passing the trunk scores, and the spawner's contact with the trunk starts the next tree.
		// After a 0.7 s frame, the killer's contact removes the passed trunk.
		Engine.Exit(player, trunk);
		Engine.Enter(Levels.Find("spawner"), trunk);
		Engine.Frame(0.7f);
		Engine.Enter(Levels.Find("killer"), trunk);
		// Find now gives the newly placed trunk, since the destroyed one has left Engine.objects.
		Console.WriteLine("4. trunk up passed: " + Text("score") + ", 0.7 s later next tree at x " + Levels.Find("trunk up").transform.position.x + " (point x " + Levels.Find("point").transform.position.x + "), passed one destroyed " + !Engine.objects.Contains(trunk));
		Engine.Enter(player, Levels.Find("pollen"));
		Engine.Frame(0.02f);
		Console.WriteLine("   pollen collected: " + Text("score") + ", " + Text("pollens"));

		// Touching the wall ends the game; the line shows the screens, the saved prefs and the
		// stopped motion.
		Engine.Enter(player, Levels.Find("wall"));
		Engine.Frame(0.02f);
		Console.WriteLine("5. wall: " + Shown("gameover") + ", " + Text("gameoverscore") + ", " + Text("best") + ", Hscore " + PlayerPrefs.GetInt("Hscore") + ", GameOver " + PlayerPrefs.GetString("GameOver") + ", next tree velocity x " + Levels.Find("trunk up").rigidbody.velocity.x + ", background speed " + Levels.Find("background").GetComponent<scroll>().scrollSpeed);
	}
}
