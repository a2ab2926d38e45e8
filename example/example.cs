// The start: does the host's part, laying out the objects that the game's scenes would hold (loading screen, menu, a level, an enemy), and plays them.
using System;
using System.Linq;
using UnityEngine;

public static class example
{
	static void Main(string[] args)
	{
		// A leading numbers=N argument sets menuanimation.numbers and is left out of the steps;
		// without it numbers is 1. Substring(8) drops the eight characters of "numbers=", so a
		// non-number after them makes int.Parse throw.
		int first = args.Length > 0 && args[0].StartsWith("numbers=") ? 1 : 0;
		Layout(first == 1 ? int.Parse(args[0].Substring(8)) : 1);
		Play(args.Skip(first).ToArray());
	}

	// empties the scene and lays it out anew; numbers is menuanimation.numbers, 3 as a level sets it when it returns to the menu
	public static void Layout(int numbers)
	{
		// This must come first because every new GameObject adds itself to the scene. Otherwise a
		// second layout would leave the old objects where Get finds them first.
		Scene.Load();
		menuanimation.numbers = numbers;
		loading l = Gui("load1", 1280, 800, 0, 0).AddComponent<loading>();
		l.load1 = l.guiTexture;
		l.load = Gui("load", 630, 58, 0, 0).guiTexture;
		l.maingame = new GameObject("maingame");
		l.wastecamera = new GameObject("wastecamera");
		l.loadingdot1 = new Texture { name = "loadingdot1" };
		l.loadingdot2 = new Texture { name = "loadingdot2" };
		l.loadingdot3 = new Texture { name = "loadingdot3" };
		l.loadingdot4 = new Texture { name = "loadingdot4" };

		menuanimation m = new GameObject("Menu").AddComponent<menuanimation>();
		Gui("lback", 120, 60, 0.02f, 2);
		Gui("box", 460, 420, -1, 0.09f);
		Gui("mtitle", 600, 150, 0.25f, 1.3f);
		Gui("Mplay", 300, 100, 2, 0.3f);
		Gui("PLAY", 260, 60, -1.58f, 0.51f);
		Gui("SETTINGS", 260, 60, -1.58f, 0.33f);
		Gui("MORE", 260, 60, -1.58f, 0.42f);
		m.camera = Obj("camera", 0, 0);
		m.menuholder = Obj("menuholder", 0.58f, -0.04f);
		m.levelholder = Obj("levelholder", 1, 0);
		m.texholder = Obj("texholder", 0, -1.04f);
		m.settingsholder = Obj("settingsholder", 1, 0);
		mute s = m.settingsholder.AddComponent<mute>();
		// The 1.4 is a world x taken while the holder sits at 1, so it is stored as 0.4 and the
		// button lies at 0.4 once the holder slides to 0.
		s.sound = Gui("sound", 120, 60, 1.4f, 0.5f, m.settingsholder.transform).guiTexture;
		s.soundon = new Texture { name = "soundon" };
		s.soundoff = new Texture { name = "soundoff" };

		new GameObject("level").AddComponent<mylevelstatus>().levelstatus = "level1";
		new GameObject("enemy").AddComponent<myenem>();
		new GameObject("AI") { tag = "AI" }.AddComponent<Rigidbody>();
		new GameObject("Player") { tag = "Player" };
	}

	// plays 3 s and prints; then for each step does it, plays 3 s and prints again
	public static void Play(params string[] steps)
	{
		Scene.Play(3);
		Print("start");
		foreach (string step in steps)
		{
			Step(step);
			Scene.Play(3);
			Print(step);
		}
	}

	// a GUITexture's name clicks the middle of it; hit:BODY makes the enemy collide with it; send:OBJECT:MESSAGE sends a message
	public static void Step(string step)
	{
		string[] p = step.Split(':');
		if (p[0] == "hit")
		{
			Get("enemy").SendMessage("OnCollisionEnter", new Collision { gameObject = Get(p[1]) });
			Console.WriteLine("AI " + Get("AI").rigidbody.constraints);
		}
		else if (p[0] == "send")
			Get(p[1]).SendMessage(p[2]);
		else
		{
			// Get ignores active, and a name that is missing or has no GUITexture throws here; the
			// click is only seen by the next frame played.
			Rect r = Get(step).guiTexture.GetScreenRect();
			Input.Click(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0));
		}
	}

	static void Print(string after)
	{
		Console.WriteLine("== after " + after);
		foreach (string name in new[] { "lback", "box", "mtitle", "Mplay", "PLAY", "SETTINGS", "MORE", "texholder", "levelholder", "settingsholder", "menuholder", "camera" })
			Console.WriteLine(name + " " + Get(name).transform.position);
		foreach (string name in new[] { "maingame", "wastecamera", "load" })
			Console.WriteLine(name + " active " + Get(name).active);
		Console.WriteLine("mute1 " + mute.mute1 + ", volume " + AudioListener.volume);
		Console.WriteLine("rank " + Get("level").GetComponent<mylevelstatus>().rank);
		Console.WriteLine("AI " + Get("AI").rigidbody.constraints);
	}

	public static GameObject Get(string name) => Scene.objects.Find(o => o.name == name);

	static GameObject Obj(string name, float x, float y, Transform parent = null)
	{
		GameObject o = new GameObject(name);
		// Parent goes before position, so the position given is a world one.
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Gui(string name, int width, int height, float x, float y, Transform parent = null)
	{
		GameObject o = Obj(name, x, y, parent);
		o.AddComponent<GUITexture>().texture = new Texture { name = name, width = width, height = height };
		o.guiTexture.pixelInset = new Rect(0, 0, width, height);
		return o;
	}
}
