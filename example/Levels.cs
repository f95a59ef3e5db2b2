// Unity's part of setting up each level, for the example and the tests: scene files are not written, so this makes
// the objects that a level's scene holds, with the names and tags that the scripts look for, and wires their fields.
// Each object stands at its own place with a collider box there, so a tap on its place hits it alone.
using System.Linq;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Count of objects made so far; Engine.Clear does not reset it, so every object of every level
	/// gets an x of its own.
	/// </summary>
	static int next;

	/// <summary>
	/// Every object gets the same five components, so a script that reaches for its object's
	/// rigidbody, animation, audio or renderer finds one. A script added to an active object wakes
	/// (Awake) inside AddComponent, before the caller sets its fields; Start runs only on the next
	/// Engine.Frame.
	/// </summary>
	public static GameObject Make(string name, bool active = true)
	{
		GameObject obj = new GameObject(name) { active = active };
		// Objects stand 2 apart on the x axis with a 1 by 1 box: the third object made sits at x
		// 4, and a tap there misses its neighbours at 2 and 6.
		obj.transform.position = new Vector2(next++ * 2, 0);
		obj.AddComponent<Collider>();
		obj.AddComponent<Rigidbody>();
		obj.AddComponent<Animation>();
		obj.AddComponent<AudioSource>();
		obj.AddComponent<Renderer>();
		return obj;
	}

	/// <summary>
	/// Gives the first object in Engine.objects with that name, which is the oldest one, and throws
	/// when no object has it.
	/// </summary>
	public static GameObject Find(string name) { return Engine.objects.First(o => o.name == name); }

	static tk2dTextMesh Text(string name) { return Make(name).AddComponent<tk2dTextMesh>(); }

	public static void Intro()
	{
		Engine.Clear();
		Make("splash").AddComponent<splashAnim>();
		Make("fly2").AddComponent<flyy2>();
		Make("annim").AddComponent<annim>().anim = new AnimationClip { name = "intro" };
		Maskkk mask = Make("mask").AddComponent<Maskkk>();
		mask.topmaskk = Make("topmask");
		mask.botommask = Make("bottommask");
		mask.toproll = Make("toproll");
		mask.botomroll = Make("bottomroll");
		Make("stopp").AddComponent<stopp>().player = Make("bee").AddComponent<tk2dSpriteAnimator>();
		Make("flyer").tag = "Player";
		Make("watcher").AddComponent<ButterflyWatcher>();
		Make("butterfly");
	}

	public static void Flappy()
	{
		Engine.Clear();
		GameObject menu = Make("menu"), gameplay = Make("gameplay"), gameover = Make("gameover", false), music = Make("music");
		menuToGame screens = Make("menuToGame").AddComponent<menuToGame>();
		screens.menuscreen = menu;
		screens.gameplayscreen = gameplay;
		linking links = Make("linking").AddComponent<linking>();
		links.menuscreen = menu;
		links.gameplayscreen = gameplay;
		links.gameoverscreen = gameover;
		links.sharescreen = Make("share", false);
		// Plain button objects: each gets only the default components and a place of its own, for
		// taps to hit.
		foreach (string button in new[] { "playCollider", "homeCollider", "set", "aboutCollider", "howto", "restartcoll", "shareCollider", "Mplay", "Play", "home", "resumecoll" })
			Make(button);
		hidestart start = Make("tapany").AddComponent<hidestart>();
		start.pausse = Make("pauseCollider");
		start.bg = Make("startbg");
		Make("hide").AddComponent<hide>().tree = Make("tree");
		music.AddComponent<bgSounds>();
		Make("background").AddComponent<scroll>();
		Make("clouds").AddComponent<scrollBg>();

		GameObject player = Make("player");
		player.tag = "Player";
		jump fly = player.AddComponent<jump>();
		fly.speed = 5;
		Myscore score = player.AddComponent<Myscore>();
		score.scoretext = Text("score");
		start.scoree = score.scoretext.gameObject;
		score.gameOverscoretext = Text("gameoverscore");
		score.pointsclip = new AudioClip { name = "point" };
		treetriger pollen = player.AddComponent<treetriger>();
		pollen.Objectholder = player;
		pollen.pollenScoretext = Text("pollens");
		pollen.slow = player.AddComponent<tk2dSpriteAnimator>();
		pollen.pointsclip = score.pointsclip;
		GameOver over = player.AddComponent<GameOver>();
		over.soundholder = music;
		over.PlayerHolder = player;
		over.ScriptHolder = fly;
		over.hitclip = new AudioClip { name = "hit" };
		over.gameoverScreen = gameover;
		gameover.AddComponent<HighScoreDisplay>().Hscoretext = Text("best");
		pause pausing = Make("pause").AddComponent<pause>();
		pausing.a = player;
		pausing.ScriptHolder = fly;
		pausing.PauseScreen = Make("pausescreen", false);

		// The trunk is a prefab. Destroy takes it out of the scene list, but it keeps its
		// components, and the spawner clones it. The live copy stands at the player's position. A
		// tap there still hits the player, because the player comes first in the list.
		GameObject tree = Make("trunk up");
		tree.AddComponent<pipemove>().speedForward = 2;
		Object.Destroy(tree);
		TreeSpawner spawner = Make("spawner").AddComponent<TreeSpawner>();
		spawner.treePrefab = new[] { tree };
		spawner.point = Make("point").transform;
		Object.Instantiate(tree, player.transform.position, new Quaternion());
		Make("killer").AddComponent<Destroy>();
		Make("pollen");
		Make("pollen2");
		Make("wall").tag = "wall";
		Make("uppercoll");
	}

	public static void Settings()
	{
		Engine.Clear();
		// The object starts inactive, so linking wakes only when it is shown below, after its four
		// toggle fields are set.
		linking links = Make("linking", false).AddComponent<linking>();
		links.bgsoundOn = Make("onBg");
		links.bgsoundOff = Make("offBg");
		links.chsoundOn = Make("onCh");
		links.chsoundOff = Make("offCh");
		links.gameObject.active = true;
	}
}
