// Stand-in for the Unity engine: GameObject and Transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool prefab;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;

		public GameObject () : this ("New Game Object") { }

		/// <summary>A new object in the scene (or, made through Engine.Prefab, kept out of it).</summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>Active, not destroyed and part of the scene (not a prefab kept out of it).</summary>
		internal bool activeInScene { get { return !destroyed && activeInHierarchy && !transform.root.gameObject.prefab; } }

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value) foreach (Component c in Hierarchy ().SelectMany (g => g.components).ToList ()) Engine.Awaken (c);
		}

		internal IEnumerable<GameObject> Hierarchy ()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList ())
				foreach (GameObject g in child.gameObject.Hierarchy ()) yield return g;
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			Engine.components.Add (c);
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }

		public Component GetComponent (Type type) { return components.FirstOrDefault (c => type.IsInstanceOfType (c) && !c.destroyed); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		/// <summary>Adds the component (and the ones its RequireComponent asks for); Awake runs at once on an active object of the scene.</summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.type) == null) AddComponent (r.type);
			var c = Engine.Construct (type);
			Attach (c);
			Engine.Awaken (c);
			return c;
		}

		/// <summary>Calls the method of that exact name on every script of this object; a missing receiver is logged.</summary>
		public void SendMessage (string methodName)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToList ())
					if (c is MonoBehaviour mb) received |= Engine.Send (mb, methodName, null);
			if (!received) Engine.Log (new MissingMethodException ("SendMessage " + methodName + " has no receiver on " + name));
		}

		/// <summary>The first active object of the scene with that name, else null.</summary>
		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (g => g.activeInScene && g.name == name); }

		/// <summary>The first active object of the scene with that tag, else null.</summary>
		public static GameObject FindGameObjectWithTag (string tag) { return Engine.objects.FirstOrDefault (g => g.activeInScene && g.tag == tag); }
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		/// <summary>From the rotation only, never from the scale.</summary>
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Setting it keeps the world position and rotation, as in Unity.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Attach (value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach (Transform newParent)
		{
			if (parentTransform != null) parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add (this);
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>A direct child by name, active or not.</summary>
		public Transform FindChild (string name) { return children.FirstOrDefault (c => c.name == name); }

		Vector3 TransformPoint (Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale (localScale, p);
			return parentTransform == null ? local : parentTransform.TransformPoint (local);
		}

		Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 local = Quaternion.Inverse (localRotation) * ((parentTransform == null ? p : parentTransform.InverseTransformPoint (p)) - localPosition);
			return new Vector3 (Divide (local.x, localScale.x), Divide (local.y, localScale.y), Divide (local.z, localScale.z));
		}

		static float Divide (float a, float b) { return b == 0 ? 0 : a / b; }
	}
}
