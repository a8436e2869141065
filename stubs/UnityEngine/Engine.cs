// Stand-in for the Unity engine: the host's part. It holds the scene, runs the frame loop (Start, FixedUpdate
// with the physics step and the contacts, Update, coroutines, drawing, then the deferred Destroy and level
// loads), and lets the host keep prefabs out of the scene, hand in contacts and hold input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Real seconds per frame.</summary>
		public const float frameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Component> components = new List<Component> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Touch> contacts = new List<Touch> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		static string levelToLoad;
		static readonly List<string> additiveLevels = new List<string> ();
		static double fixedClock;
		static int frame;
		internal static bool inFixedStep;
		/// <summary>True while a component is being constructed.</summary>
		internal static bool constructing;

		/// <summary>What the scripts logged: every exception they threw.</summary>
		public static readonly List<Exception> errors = new List<Exception> ();
		/// <summary>Every level loaded, in order, additive ones included.</summary>
		public static readonly List<string> levelsLoaded = new List<string> ();
		/// <summary>Set by Application.Quit.</summary>
		public static bool quitRequested;

		/// <summary>Starts afresh, as a new run of the player: no objects, no saved values, normal time.</summary>
		public static void Reset ()
		{
			objects.Clear (); components.Clear (); destroyQueue.Clear (); routines.Clear (); contacts.Clear ();
			errors.Clear (); levelsLoaded.Clear (); additiveLevels.Clear ();
			levelToLoad = null; fixedClock = 0; quitRequested = false;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			Input.Clear ();
			PlayerPrefs.DeleteAll ();
		}

		/// <summary>A new object kept out of the scene, like a prefab asset: its scripts don't run until it is instantiated.</summary>
		public static GameObject Prefab (string name) { return new GameObject (name) { prefab = true }; }

		public static void HoldButton (string buttonName, bool held = true) { Input.Hold (buttonName, held); }

		public static void SetAxis (string axisName, float value) { Input.axes [axisName] = value; }

		/// <summary>A collision between a and b from the next physics step on: Enter, then Stay each step.</summary>
		public static void Contact (GameObject a, GameObject b, params Vector2[] points) { contacts.Add (new Touch (a, b, false, points)); }

		/// <summary>b inside a's trigger (or the other way round): OnTriggerEnter2D, then OnTriggerStay2D each step.</summary>
		public static void Trigger (GameObject a, GameObject b) { contacts.Add (new Touch (a, b, true, null)); }

		/// <summary>Ends the contact or trigger; a collision gets OnCollisionExit2D at the next step.</summary>
		public static void EndContact (GameObject a, GameObject b)
		{
			foreach (Touch c in contacts.Where (c => c.Joins (a, b))) c.ending = true;
		}

		public static void Frames (int count) { for (int i = 0; i < count; i++) Frame (); }

		public static void Seconds (float seconds) { Frames ((int)Math.Ceiling (seconds / frameTime - 1e-4)); }

		public static void Frame ()
		{
			frame++;
			Input.BeginFrame ();
			StartPending ();
			fixedClock += frameTime * Time.timeScale;
			while (fixedClock >= Time.fixedDeltaTime - 1e-6) {
				fixedClock -= Time.fixedDeltaTime;
				FixedStep ();
			}
			StartPending ();
			foreach (MonoBehaviour mb in Running ()) if (mb.enabled && Live (mb)) Send (mb, "Update", null);
			foreach (Routine r in routines.ToList ()) r.Advance (frame);
			foreach (Graphic g in components.OfType<Graphic> ().Where (g => g.enabled && Live (g)).ToList ()) g.Draw ();
			EndOfFrame ();
		}

		static void StartPending ()
		{
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour> ().ToList ())
				if (mb.awoken && !mb.started && mb.enabled && Live (mb)) {
					mb.started = true;
					Send (mb, "Start", null);
				}
		}

		/// <summary>The started scripts; each is checked again as its turn comes, since an earlier one may switch it off.</summary>
		static IEnumerable<MonoBehaviour> Running ()
		{
			return components.OfType<MonoBehaviour> ().Where (mb => mb.started).ToList ();
		}

		static bool Live (Component c) { return !c.destroyed && c.gameObject.activeInScene; }

		static void FixedStep ()
		{
			inFixedStep = true;
			StartPending ();
			foreach (MonoBehaviour mb in Running ()) if (mb.enabled && Live (mb)) Send (mb, "FixedUpdate", null);
			foreach (Rigidbody2D rb in components.OfType<Rigidbody2D> ().Where (Live).ToList ()) rb.Step (Time.fixedDeltaTime);
			foreach (Touch c in contacts.ToList ()) c.Step ();
			contacts.RemoveAll (c => c.done);
			inFixedStep = false;
		}

		static void EndOfFrame ()
		{
			foreach (Object o in destroyQueue.ToList ()) Remove (o);
			destroyQueue.Clear ();
			foreach (string level in additiveLevels) levelsLoaded.Add (level);
			additiveLevels.Clear ();
			if (levelToLoad == null) return;
			foreach (GameObject g in objects.Where (g => g.transform.parent == null && !g.prefab).ToList ()) Remove (g);
			Application.loadedLevelName = levelToLoad;
			levelsLoaded.Add (levelToLoad);
			levelToLoad = null;
		}

		static void Remove (Object o)
		{
			if (o == null) return;
			if (o is Component c && !(c is Transform)) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				components.Remove (c);
				routines.RemoveAll (r => r.owner == c);
				return;
			}
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.Attach (null);
			foreach (GameObject g in go.Hierarchy ().ToList ()) {
				g.destroyed = true;
				objects.Remove (g);
				foreach (Component part in g.components) { part.destroyed = true; components.Remove (part); }
				routines.RemoveAll (r => r.owner.gameObject == g);
				contacts.RemoveAll (k => k.a == g || k.b == g);
			}
		}

		internal static void RequestLoad (string level, bool additive)
		{
			if (additive) additiveLevels.Add (level); else levelToLoad = level;
		}

		/// <summary>A new component; an exception in its constructor is logged and leaves its fields unset.</summary>
		internal static Component Construct (Type type)
		{
			constructing = true;
			try {
				return (Component)Activator.CreateInstance (type, true);
			} catch (TargetInvocationException e) {
				Log (e.InnerException);
				return (Component)RuntimeHelpers.GetUninitializedObject (type);
			} finally {
				constructing = false;
			}
		}

		internal static void Awaken (Component c)
		{
			if (c is MonoBehaviour mb && !mb.awoken && Live (mb)) {
				mb.awoken = true;
				Send (mb, "Awake", null);
			}
		}

		/// <summary>The instance method of that exact name, private ones too, taking at most one argument.</summary>
		internal static MethodInfo Message (Type type, string name)
		{
			if (!messages.TryGetValue ((type, name), out MethodInfo found)) {
				for (Type t = type; found == null && t != null; t = t.BaseType)
					found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				messages [(type, name)] = found;
			}
			return found;
		}

		/// <summary>Calls the message if the script has it; an exception it throws is logged and play goes on.</summary>
		internal static bool Send (MonoBehaviour mb, string name, object argument)
		{
			MethodInfo m = Message (mb.GetType (), name);
			if (m == null) return false;
			try {
				object result = m.Invoke (mb, m.GetParameters ().Length == 0 ? null : new [] { argument });
				if (result is IEnumerator routine) mb.StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				Log (e.InnerException);
			}
			return true;
		}

		internal static void Log (Exception e)
		{
			errors.Add (e);
			Console.Error.WriteLine (e);
		}

		internal static Coroutine StartRoutine (MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body, frame = frame };
			routines.Add (r);
			r.Resume ();
			return new Coroutine ();
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			float wait;

			public void Advance (int now)
			{
				if (!Live (owner)) { routines.Remove (this); return; }
				if (frame == now) return;
				wait -= Time.deltaTime;
				if (wait <= 1e-5f) Resume ();
			}

			public void Resume ()
			{
				bool more;
				try {
					more = body.MoveNext ();
				} catch (Exception e) {
					more = false;
					Log (e);
				}
				if (!more) { routines.Remove (this); return; }
				wait = body.Current is WaitForSeconds w ? w.seconds : 0;
			}
		}

		class Touch
		{
			public readonly GameObject a, b;
			readonly bool trigger;
			readonly ContactPoint2D[] points;
			bool entered;
			public bool ending, done;

			public Touch (GameObject a, GameObject b, bool trigger, Vector2[] points)
			{
				this.a = a; this.b = b; this.trigger = trigger;
				if (points == null || points.Length == 0) points = new Vector2[] { (a.transform.position + b.transform.position) * 0.5f };
				this.points = points.Select (p => new ContactPoint2D { point = p }).ToArray ();
			}

			public bool Joins (GameObject x, GameObject y) { return a == x && b == y || a == y && b == x; }

			public void Step ()
			{
				string message = trigger ? (entered ? "OnTriggerStay2D" : "OnTriggerEnter2D")
					: ending ? "OnCollisionExit2D" : entered ? "OnCollisionStay2D" : "OnCollisionEnter2D";
				if (ending && (trigger || !entered)) { done = true; return; }
				done = ending;
				entered = true;
				Deliver (a, b, message);
				Deliver (b, a, message);
			}

			void Deliver (GameObject to, GameObject other, string message)
			{
				if (!to.activeInScene || !other.activeInScene) return;
				object argument = trigger ? (object)(other.GetComponent<Collider2D> () ?? other.AddComponent<Collider2D> ())
					: new Collision2D { gameObject = other, contacts = points };
				foreach (MonoBehaviour mb in to.components.OfType<MonoBehaviour> ().ToList ())
					Send (mb, message, argument);
			}
		}
	}
}
