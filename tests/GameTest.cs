using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts a fresh run of the player; no script may log an error.</summary>
public abstract class GameTest : IDisposable
{
	protected GameTest ()
	{
		Engine.Reset ();
		Spawned.copies.Clear ();
		UnityEngine.Random.InitState (7);
	}

	public void Dispose () { Assert.Empty (Engine.errors); }

	protected static GameObject Make (string name, string tag, params Type[] components)
	{
		var go = new GameObject (name) { tag = tag };
		foreach (Type t in components) go.AddComponent (t);
		return go;
	}

	protected static T Add<T> (string name = "Object") where T : Component { return new GameObject (name).AddComponent<T> (); }

	protected static Animator Anim (GameObject go) { return go.GetComponent<Animator> (); }

	protected static Animator Anim (Component c) { return c.GetComponent<Animator> (); }

	protected GameObject hero, ground;

	/// <summary>A boss (Animator, Rigidbody2D and the scripts) on the ground, with the hero in its trigger.</summary>
	protected GameObject Boss (string tag, float heroX, params Type[] scripts)
	{
		hero = Make ("Hero", "Player");
		hero.transform.position = new Vector3 (heroX, 0, 0);
		GameObject boss = Make ("Boss", tag, typeof (Animator), typeof (Rigidbody2D));
		foreach (Type t in scripts) {
			Component c = boss.AddComponent (t);
			foreach (var (field, effect) in new [] { ("rocket", "Hit"), ("rocket2", "Guard") })
				t.GetField (field)?.SetValue (c, Effect (effect));
		}
		ground = Make ("Ground", "ground");
		Engine.Contact (boss, ground);
		Engine.Trigger (boss, hero);
		return boss;
	}

	protected static Transform Bar (string name)
	{
		Transform bar = Add<SpriteRenderer> (name).transform;
		bar.localScale = new Vector3 (2, 1, 1);
		return bar;
	}

	protected static GameObject Watch (Type script) { return Make (script.Name, "Untagged", typeof (Animator), script); }

	/// <summary>Holds a weapon of that tag on the boss until hp falls to the limit (or for that many steps).</summary>
	protected static GameObject Hit (GameObject boss, string tag, Func<bool> until)
	{
		GameObject blow = Make ("Blow", tag);
		Engine.Contact (boss, blow);
		for (int i = 0; i < 40000; i++) {
			Engine.Frame ();
			if (until ()) break;
		}
		Engine.EndContact (boss, blow);
		return blow;
	}

	protected static int Copies (string prefab) { return Spawned.copies.Count (g => g.name == prefab + "(Clone)"); }

	/// <summary>A prefab with a Rigidbody2D, as the hit effects and shots are; its copies are counted.</summary>
	protected static Rigidbody2D Effect (string name = "Effect")
	{
		GameObject prefab = Engine.Prefab (name);
		prefab.AddComponent<Spawned> ();
		return prefab.AddComponent<Rigidbody2D> ();
	}
}

/// <summary>Keeps every copy made of the prefab it sits on.</summary>
public class Spawned : MonoBehaviour
{
	public static readonly List<GameObject> copies = new List<GameObject> ();

	void Awake () { copies.Add (gameObject); }
}
