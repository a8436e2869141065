// Stand-in for the Unity engine: Animator, SpriteRenderer, AudioSource, LayerMask and RequireComponent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Keeps the state last played and the parameters; there are no clips or transitions.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();

		/// <summary>The state last played, for the host to read.</summary>
		public string currentState { get; private set; }

		public void Play (string stateName) { currentState = stateName; }

		public void SetTrigger (string name) { parameters [name] = true; }
		public void ResetTrigger (string name) { parameters [name] = false; }
		public void SetBool (string name, bool value) { parameters [name] = value; }
		public void SetFloat (string name, float value) { parameters [name] = value; }

		/// <summary>A bool or a trigger (true while set).</summary>
		public bool GetBool (string name) { return parameters.TryGetValue (name, out object v) && v is bool b && b; }
		public float GetFloat (string name) { return parameters.TryGetValue (name, out object v) && v is float f ? f : 0; }
	}

	public class SpriteRenderer : Component { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
	}

	public struct LayerMask
	{
		public int value;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type requiredComponent) { type = requiredComponent; }
	}
}
