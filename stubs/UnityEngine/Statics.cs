// Stand-in for the Unity engine: Input, Time, Random, PlayerPrefs, Application, SceneManager and the
// coroutine yield types.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Buttons and axes that the host holds (Engine.HoldButton, Engine.SetAxis).</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string> ();
		static readonly HashSet<string> heldBefore = new HashSet<string> ();
		static readonly HashSet<string> pressed = new HashSet<string> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetButton (string buttonName) { return held.Contains (buttonName); }

		/// <summary>True during the frame in which the button was first held.</summary>
		public static bool GetButtonDown (string buttonName) { return pressed.Contains (buttonName); }

		public static float GetAxis (string axisName) { return axes.TryGetValue (axisName, out float v) ? v : 0; }

		internal static void Hold (string buttonName, bool value) { if (value) held.Add (buttonName); else held.Remove (buttonName); }

		internal static void BeginFrame ()
		{
			pressed.Clear ();
			foreach (string b in held) if (!heldBefore.Contains (b)) pressed.Add (b);
			heldBefore.Clear ();
			heldBefore.UnionWith (held);
		}

		internal static void Clear () { held.Clear (); heldBefore.Clear (); pressed.Clear (); axes.Clear (); }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get { return 0.02f; } }

		/// <summary>The frame's time scaled by timeScale; the fixed step inside FixedUpdate and the physics messages.</summary>
		public static float deltaTime { get { return Engine.inFixedStep ? fixedDeltaTime : Engine.frameTime * timeScale; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed) { generator = new System.Random (seed); }

		/// <summary>min included, max excluded; min when max is not above it.</summary>
		public static int Range (int min, int max) { return max > min ? generator.Next (min, max) : min; }

		/// <summary>Both ends included.</summary>
		public static float Range (float min, float max) { return min + (max - min) * (generator.Next (0, int.MaxValue) / (float)(int.MaxValue - 1)); }
	}

	/// <summary>Saved values, kept for the process: one value per key; a get of another type answers the default.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { Allowed (); return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key, float defaultValue = 0) { Allowed (); return values.TryGetValue (key, out object v) && v is float f ? f : defaultValue; }
		public static void SetInt (string key, int value) { Allowed (); values [key] = value; }
		public static void SetFloat (string key, float value) { Allowed (); values [key] = value; }

		/// <summary>As in Unity, a script's constructor (its field initializers) may not use PlayerPrefs.</summary>
		static void Allowed ()
		{
			if (Engine.constructing) throw new InvalidOperationException ("PlayerPrefs may not be used in a script's constructor or field initializer; use it in Awake or Start.");
		}
		public static void DeleteAll () { values.Clear (); }
	}

	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		/// <summary>The last level loaded with LoadLevel or SceneManager.LoadScene.</summary>
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The platform the player runs on; the host may set it.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		public static string persistentDataPath { get { return Path.Combine (Path.GetTempPath (), "persistentData"); } }

		/// <summary>At the end of the frame the level's objects are unloaded and the named level counts as loaded.</summary>
		public static void LoadLevel (string name) { Engine.RequestLoad (name, false); }

		/// <summary>Loads the named level over the current one, whose objects stay.</summary>
		public static void LoadLevelAdditive (string name) { Engine.RequestLoad (name, true); }

		public static void Quit () { Engine.quitRequested = true; }

		/// <summary>Writes a blank PNG; on a phone a relative name lands under persistentDataPath.</summary>
		public static void CaptureScreenshot (string filename)
		{
			bool phone = platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
			string path = phone ? Path.Combine (persistentDataPath, filename) : filename;
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
			File.WriteAllBytes (path, Convert.FromBase64String (
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		/// <summary>Waits that long in scaled time.</summary>
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) { Application.LoadLevel (sceneName); }
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent { }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}
