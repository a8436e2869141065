using System;
using System.Collections.Generic;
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
