// The start: plays Unity's part for one short run on the engine stand-in. It loads the title's levels through
// the game's own buttons, builds the first stage's objects in code (as its scene would hold them), runs frames,
// presses the on-screen pad and hands in the contacts, then prints what the game's scripts computed.
// Usage: dotnet run --project example -- 1   (1: Aikawa, 2: Taniguchi)
using System;
using UnityEngine;

static class Program
{
	static GameObject hero, boss;

	static int Main (string[] args)
	{
		int choice = args.Length > 0 && args [0] == "2" ? 2 : 1;
		Engine.Reset ();

		// Title: the start button leads to the hero choice, whose button stores kyara as it starts.
		Push (new GameObject ("StartButton").AddComponent<scenekyarasentaku> ().gameObject);
		GameObject chosen = choice == 1 ? new GameObject ("AikawaButton").AddComponent<sceneaikawabutyouaisatu> ().gameObject
			: new GameObject ("TaniguchiButton").AddComponent<scenevellarexbutyouaisatu> ().gameObject;
		Engine.Frame ();
		Push (chosen);
		Console.WriteLine ("kyara = " + PlayerPrefs.GetInt ("kyara", 1));

		BuildFirstStage (choice);
		Engine.Frame ();
		hero = GameObject.FindGameObjectWithTag ("Player");
		Console.WriteLine ("spawned " + hero.name + ", state " + hero.GetComponent<Animator> ().currentState);
		GameObject ground = GameObject.FindGameObjectWithTag ("ground");
		Engine.Contact (hero, ground);
		Engine.Contact (boss, ground);
		Engine.Trigger (boss, hero);

		// Hold the right pad: hero and boss walk at each other until they meet.
		Pad<RightButton> ().SendMessage ("StartPush");
		for (int i = 0; Distance () > 1.2f; i++) {
			if (i % 10 == 0) Report ();
			Step ();
		}
		Pad<RightButton> ().SendMessage ("StopPush");
		Report ();

		Press ("PunchPad", "punch");
		Press ("KickPad", "kick");
		Press ("JumpPad", "jump");
		Engine.EndContact (hero, ground);
		for (int i = 0; i < 10; i++) Step ();
		Console.WriteLine ("in the air: y " + hero.transform.position.y.ToString ("0.00"));
		// Landing: the ground stops the fall.
		hero.transform.position = new Vector3 (hero.transform.position.x, 0, 0);
		hero.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		Engine.Contact (hero, ground);

		// The hero's attack (a Buki) stays on the boss until its hp is gone.
		var fist = new GameObject ("Fist") { tag = "Buki" };
		fist.transform.parent = hero.transform;
		Engine.Contact (fist, boss);
		Boss1Damage health = boss.GetComponent<Boss1Damage> ();
		for (int i = 0; health.hp > 0; i++) {
			if (i % 100 == 0) Report ();
			Step ();
		}
		Engine.EndContact (fist, boss);
		while (!boss.GetComponent<Animator> ().GetBool ("Dead")) Step ();
		Report ();
		Console.WriteLine ("men = " + PlayerPrefs.GetInt ("men", 1));

		// The death animation switches Boss1Dead on, which removes the boss.
		boss.GetComponent<Boss1Dead> ().enabled = true;
		Engine.Frames (2);
		Console.WriteLine ("boss removed: " + (boss == null) + "; end1no3 plays " + GameObject.Find ("End").GetComponent<Animator> ().currentState);
		Console.WriteLine (Engine.errors.Count + " script errors");
		return Engine.errors.Count == 0 ? 0 : 1;
	}

	static void BuildFirstStage (int choice)
	{
		Console.WriteLine ("building the first stage");
		var effect = Engine.Prefab ("HitEffect");
		effect.AddComponent<Destroy> ();
		Rigidbody2D effectBody = effect.AddComponent<Rigidbody2D> ();
		var shot = Engine.Prefab ("Shot");
		shot.tag = "Tobidougu";
		shot.AddComponent<vellarexsyuriken> ();
		Rigidbody2D shotBody = shot.AddComponent<Rigidbody2D> ();

		if (choice == 1) {
			Add<jumpButton2> ("JumpPad"); Add<AButton2> ("KickPad"); Add<BButton2> ("PunchPad");
		} else {
			Add<jumpButton> ("JumpPad"); Add<Abutton> ("KickPad"); Add<BButton> ("PunchPad");
		}
		Add<UnderButton> ("UnderPad");
		// The heroes' move pads are wired in, as the inspector would, for the physics step before their first Update.
		var left = Add<LeftButton> ("LeftPad");
		var right = Add<RightButton> ("RightPad");

		GameObject aikawa = Hero ("Aikawa");
		var k = aikawa.AddComponent<kihon> ();
		k.rocket = k.rocket2 = effectBody;
		k.Lpad = left;
		k.Rpad = right;
		aikawa.AddComponent<Damage> ();
		var gun = Child (aikawa, "Gun").AddComponent<Gun> ();
		gun.rocket = gun.rocket2 = shotBody;
		GameObject taniguchi = Hero ("Taniguchi");
		var v = taniguchi.AddComponent<vellarexkihon> ();
		v.rocket = v.rocket2 = effectBody;
		v.Lpad = left;
		v.Rpad = right;
		taniguchi.AddComponent<vellarexDamage> ();
		Child (taniguchi, "Gun").AddComponent<vellarexGun> ().rocket = shotBody;

		Add<SpriteRenderer> ("HealthBaraikawa");
		Add<SpriteRenderer> ("HealthBarBoss1");
		Add<tuisekicamera> ("Main Camera");
		new GameObject ("Ground") { tag = "ground" };
		var spawn = Add<kyratouzyou> ("Spawn");
		spawn.kyara1 = aikawa.GetComponent<Rigidbody2D> ();
		spawn.kyara2 = taniguchi.GetComponent<Rigidbody2D> ();

		boss = new GameObject ("Boss1") { tag = "Enemy" };
		boss.transform.position = new Vector3 (8, 0, 0);
		boss.AddComponent<Animator> ();
		boss.AddComponent<Rigidbody2D> ();
		boss.AddComponent<Boss1ugoki> ().rocket = effectBody;
		boss.AddComponent<Boss1Damage> ();
		boss.AddComponent<Boss1Dead> ().enabled = false;
		Add<Animator> ("End").gameObject.AddComponent<end1no3> ();
	}

	static GameObject Hero (string name)
	{
		GameObject prefab = Engine.Prefab (name);
		prefab.tag = "Player";
		prefab.AddComponent<Animator> ();
		prefab.AddComponent<Rigidbody2D> ();
		return prefab;
	}

	static GameObject Child (GameObject parent, string name)
	{
		var child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	static T Add<T> (string name) where T : Component { return new GameObject (name).AddComponent<T> (); }

	static GameObject Pad<T> () where T : Component { return UnityEngine.Object.FindObjectOfType<T> ().gameObject; }

	static float Distance () { return boss.transform.position.x - hero.transform.position.x; }

	/// <summary>One frame; where hero and boss meet, their bodies stop each other (the physics engine's part).</summary>
	static void Step ()
	{
		Engine.Frame ();
		if (Distance () > 1.2f) return;
		hero.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, hero.GetComponent<Rigidbody2D> ().velocity.y);
		boss.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
	}

	static void Push (GameObject button)
	{
		button.SendMessage ("StartPush");
		Engine.Frame ();
		Console.WriteLine ("level loaded: " + Application.loadedLevelName);
	}

	static void Press (string pad, string what)
	{
		GameObject.Find (pad).SendMessage ("StartPush");
		Engine.Frames (2);
		Animator a = hero.GetComponent<Animator> ();
		Console.WriteLine (what + ": state " + a.currentState + ", Panch2 " + a.GetBool ("Panch2") + ", Jump " + a.GetBool ("Jump")
			+ ", velocity y " + hero.GetComponent<Rigidbody2D> ().velocity.y.ToString ("0.0"));
	}

	static void Report ()
	{
		Animator b = boss.GetComponent<Animator> ();
		Console.WriteLine ("hero x " + hero.transform.position.x.ToString ("0.00") + " facing " + (hero.transform.localScale.x > 0 ? "right" : "left")
			+ " | boss x " + boss.transform.position.x.ToString ("0.00") + ", hp " + boss.GetComponent<Boss1Damage> ().hp
			+ " (bar " + GameObject.Find ("HealthBarBoss1").transform.localScale.x.ToString ("0.00") + "), state " + b.currentState
			+ (b.GetBool ("Damage") ? ", Damage" : "") + (b.GetBool ("Dead") ? ", Dead" : "") + " | men " + PlayerPrefs.GetInt ("men", 1));
	}
}
