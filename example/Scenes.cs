// The scenes, built in code as Unity would load them from scene files: the game's scripts on their
// objects, their fields wired. Art is a blank placeholder: a named Texture, an empty GUISkin.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Indexing replaces existing entries, so Register can run again before every test without
		// throwing.
		Engine.Scenes["page1"] = Page1;
		Engine.Scenes["gameplay"] = Gameplay;
		Engine.Scenes["gameover"] = Gameover;
		Engine.Scenes["words"] = Words;
		Engine.Scenes["preview"] = Preview;
	}

	/// <summary>
	/// With prefab true the object stays out of Engine.Objects, so it gets no messages; only the
	/// clones that Instantiate makes of it run.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, bool prefab = false)
	{
		var o = new GameObject(name, prefab);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Sound(string name)
	{
		var o = Make(name, 0, 0, 0);
		o.AddComponent<AudioSource>();
		return o;
	}

	static GameObject Overlay(string name)
	{
		var o = Make(name, 0.5f, 0.5f, 0);
		o.AddComponent<GUITexture>();
		return o;
	}

	static GUIText Label(string name, float x, float y)
	{
		return Make(name, x, y, 0).AddComponent<GUIText>();
	}

	static void Page1()
	{
		var logo = Overlay("logo");
		logo.AddComponent<alpha>().logoGUI = logo;
		Overlay("background").AddComponent<alphabg>().logoGUI = logo;
		var menu = Make("GameFinish", 0, 0, 0);
		menu.AddComponent<AudioSource>();
		var finish = menu.AddComponent<GameFinish>();
		finish.mygui = new GUISkin();
		finish.logoGUI = logo;
		finish.sound = Sound("music");
		finish.btnSound = Sound("btnSound");
		finish.background = new Texture("background");
		// Label returns the GUIText, so the script reaches the same object through gameObject.
		Label("total", 0.5f, 0.3f).gameObject.AddComponent<total>();
		Make("title", 0.5f, 0.85f, 0).AddComponent<title>();
	}

	/// <summary>The hero runs along z at x 20 on a road from x 7 to 33; one monster and one trunBoom wait at the road's edges.</summary>
	static void Gameplay()
	{
		var hero = Make("hero", 20, 0, 0);
		hero.AddComponent<HeroMovement>();
		var cameras = Make("camera", 20, 7, -20);
		cameras.AddComponent<Camera>();
		cameras.AddComponent<AudioSource>();
		cameras.AddComponent<camera>().cameras = cameras.transform;
		cameras.AddComponent<HeroTrailFollower>().Hero = hero.transform;
		var music = Sound("sound");
		var boom = Sound("boomSound");
		// One explosion prefab is shared by every obstacle's RunnerController.
		var explosion = Make("explosion", 0, 0, 0, true);
		// Each obstacle gets a RunnerController wired to the hero, the camera, both sound objects
		// and the explosion. Names starting with "oil" are tagged "oil" and get no Animation, and
		// only oil3 gets a ConstantForce.
		Transform Obstacle(string name, float x, float z, bool prefab)
		{
			var o = Make(name, x, 0, z, prefab);
			if (name.StartsWith("oil")) o.tag = "oil"; else o.AddComponent<Animation>();
			if (name == "oil3") o.AddComponent<ConstantForce>();
			var r = o.AddComponent<RunnerController>();
			r.target = hero.transform;
			r.cameras = cameras.transform;
			r.sound = music.transform;
			r.boomsound = boom.transform;
			r.explosion = explosion;
			return o.transform;
		}
		var waves = hero.AddComponent<moster>();
		// Every public Transform field of moster gets a prefab obstacle named after the field, so
		// the field oil1 holds a prefab called oil1 that is tagged "oil". Fields of other types
		// are left alone.
		foreach (var f in typeof(moster).GetFields())
			if (f.FieldType == typeof(Transform)) f.SetValue(waves, Obstacle(f.Name, 0, 0, true));
		// The one live monster sits at x 36, beyond the road's edge at 33, and 60 ahead of the
		// hero.
		Obstacle("monster", 36, 60, false);
		// At x 4 the trunBoom waits beyond the other edge at 7, 80 ahead of the hero.
		var boomer = Make("trunBoom", 4, 0, 80).AddComponent<trunBoom>();
		boomer.target = hero.transform;
		boomer.cameras = cameras.transform;
		boomer.sound = music.transform;
		Label("score", 0.5f, 0.95f).gameObject.AddComponent<score>();
		var dead = Overlay("deadAlpha").AddComponent<deadAlpha>();
		dead.blood1 = Overlay("blood1").transform;
		dead.blood2 = Overlay("blood2").transform;
		dead.sound1 = Sound("sound1").transform;
		dead.sound2 = Sound("sound2").transform;
		// The two road pieces start at z 0 and z 200, and mapEnd starts 200 behind the hero.
		Make("road", 20, 0, 0).AddComponent<TrackRecycler>().Hero = hero.transform;
		Make("roadDrop", 20, 0, 200).AddComponent<TrackRecyclerWithDrop>().Hero = hero.transform;
		Make("mapEnd", 20, 0, -200).AddComponent<mapEnd>();
		Make("walls", 0, 0, 0).AddComponent<walls>();
	}

	static void Gameover()
	{
		var results = Make("gameover", 0, 0, 0).AddComponent<gameover>();
		results.mygui = new GUISkin();
		results.ScoreLabel = Label("ScoreLabel", 0.5f, 0.75f);
		results.Rank1Label = Label("Rank1Label", 0.6f, 0.5f);
		results.Rank2Label = Label("Rank2Label", 0.6f, 0.42f);
		results.Rank3Label = Label("Rank3Label", 0.6f, 0.34f);
		results.gold1 = new Texture2D("gold1");
		results.gold2 = new Texture2D("gold2");
		results.gold3 = new Texture2D("gold3");
		results.btnSound = Sound("btnSound");
		results.explosion = Make("explosion", 0, 0, 0, true);
		// Each public Transform field of gameover is filled the same way, with a prefab named
		// after the field.
		foreach (var f in typeof(gameover).GetFields())
			if (f.FieldType == typeof(Transform)) f.SetValue(results, Make(f.Name, 0, 0, 0, true).transform);
	}

	static void Words()
	{
		Label("words", 0.5f, 0.5f).gameObject.AddComponent<words>();
	}

	/// <summary>The model stands 10 ahead of the camera, which shoots at it from inside its own body's collider.</summary>
	static void Preview()
	{
		var model = Make("model", 0, 1, 0);
		model.transform.localScale = new Vector3(2, 2, 2);
		model.AddComponent<Animation>();
		model.AddComponent<Animaciones>();
		model.AddComponent<Rotacion>();
		model.AddComponent<Collider>();
		var menu = Make("menu", 0, 0, 0);
		menu.AddComponent<Buttons>();
		menu.AddComponent<Buttons_texture>();
		var skins = menu.AddComponent<Skins>();
		// Each public field of Skins gets its own object with a Renderer, named "skin " plus the
		// field name and placed where the model stands.
		foreach (var f in typeof(Skins).GetFields())
		{
			var skin = Make("skin " + f.Name, 0, 1, 0);
			skin.AddComponent<Renderer>();
			f.SetValue(skins, skin);
		}
		Texture[] types = { new Texture("Type1"), new Texture("Type2"), new Texture("Type3") };
		// The five slot types differ, so the non-generic AddComponent and GetField are used to set
		// each slot's one, two and three fields to Type1, Type2 and Type3.
		Type[] slots = { typeof(TextureSlot1), typeof(TextureSlot2), typeof(TextureSlot3), typeof(TextureSlot4), typeof(TextureSlot5) };
		for (int i = 0; i < slots.Length; i++)
		{
			var part = Make("part" + (i + 1), 0, 1, 0);
			part.AddComponent<Renderer>();
			var slot = part.AddComponent(slots[i]);
			slots[i].GetField("one").SetValue(slot, types[0]);
			slots[i].GetField("two").SetValue(slot, types[1]);
			slots[i].GetField("three").SetValue(slot, types[2]);
		}
		Make("Variable", 0, 0, 0).AddComponent<Variable>();
		// Scale 4 gives the camera a box reaching 2 each way from z -10, while the model's scale-2
		// box spans z -1 to 1.
		var shooter = Make("camera", 0, 1, -10);
		shooter.transform.localScale = new Vector3(4, 4, 4);
		shooter.AddComponent<Camera>();
		shooter.AddComponent<Camara_f>();
		shooter.AddComponent<Collider>();
		var shot = Make("projectile", 0, 0, 0, true);
		shot.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		shot.AddComponent<Collider>();
		shot.AddComponent<fire1>();
		// FIRE holds the projectile's Rigidbody, so instantiating it returns the clone's
		// Rigidbody; the prefab's Collider and fire1 come along in the clone.
		shooter.AddComponent<FIRE>().projectile = shot.AddComponent<Rigidbody>();
	}
}
