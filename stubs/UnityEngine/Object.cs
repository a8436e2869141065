// Stand-in for the Unity engine: Object, Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }

		/// <summary>A destroyed object equals null and is false, as in Unity.</summary>
		public static implicit operator bool (Object o) { return !IsNull (o); }
		public static bool operator == (Object a, Object b) { return IsNull (a) || IsNull (b) ? IsNull (a) && IsNull (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return other is Object o ? this == o : other == null && IsNull (this); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>Removes the object (a GameObject with its children, or a component) at the end of the frame.</summary>
		public static void Destroy (Object obj) { Engine.destroyQueue.Add (obj); }

		/// <summary>The first component of type T on an active object of the scene, else null.</summary>
		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (Component c in Engine.components)
				if (c is T found && !c.destroyed && c.gameObject.activeInScene) return found;
			return null;
		}

		/// <summary>
		/// Copies the original's whole object into the scene at the given place: its children, and its components
		/// made anew (field initialisers run) with their public fields copied, references inside the copied
		/// hierarchy pointing at the copies. Returns the copy's counterpart of original.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in copies)
				if (pair.Key is Component from && !(from is Transform)) CopyFields (from, (Component)pair.Value, copies);
			foreach (Object c in copies.Values.ToList ())
				if (c is Component component) Engine.Awaken (component);
			return copies [original];
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject (source.name) { tag = source.tag };
			copy.activeSelf = source.activeSelf;
			copies [source] = copy;
			copies [source.transform] = copy.transform;
			if (parent != null) copy.transform.Attach (parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where (c => !(c is Transform)).ToList ()) {
				var made = Engine.Construct (c.GetType ());
				copy.Attach (made);
				if (c is Behaviour b) ((Behaviour)made).enabled = b.enabled;
				copies [c] = made;
			}
			foreach (Transform child in source.transform.children.ToList ())
				Copy (child.gameObject, copy.transform, copies);
			return copy;
		}

		/// <summary>Copies the public fields Unity would serialize: plain values, its own structs and object references.</summary>
		static void CopyFields (Component from, Component to, Dictionary<Object, Object> copies)
		{
			foreach (FieldInfo f in from.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				Type t = f.FieldType;
				if (f.IsInitOnly || f.IsNotSerialized) continue;
				if (!(t.IsPrimitive || t.IsEnum || t == typeof (string) || typeof (Object).IsAssignableFrom (t) || t.IsValueType && t.Namespace == "UnityEngine")) continue;
				object value = f.GetValue (from);
				if (value is Object o && copies.TryGetValue (o, out Object mapped)) value = mapped;
				f.SetValue (to, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public void SendMessage (string methodName) { gameObject.SendMessage (methodName); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartRoutine (this, routine); }

		/// <summary>Starts the coroutine method of that exact name on this script.</summary>
		public Coroutine StartCoroutine (string methodName)
		{
			MethodInfo m = Engine.Message (GetType (), methodName);
			if (m == null) throw new MissingMethodException (GetType ().Name, methodName);
			return StartCoroutine ((IEnumerator)m.Invoke (this, null));
		}
	}
}
