// Stand-in for the game engine's services (UnityEngine): time, application, input, stored
// preferences, and the plain components the game's scripts use. Only the members they call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
		public static float smoothDeltaTime;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform;
		public static int targetFrameRate;
		// The load happens at the end of the present frame.
		public static AsyncOperation LoadLevelAsync (string name) { return Loop.Ask(name); }
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static bool mouse;
		internal static KeyCode? key;
		public static bool GetKeyDown (KeyCode k) { return key == k; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouse; }
	}

	// Kept in memory for the process; an int and a float under one key are apart, as the engine keeps them.
	public static class PlayerPrefs {
		private static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static int GetInt (string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static float GetFloat (string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void DeleteAll () { values.Clear(); }
	}

	public class TextMesh : Component { public string text; }
	public class Collider : Component { public bool enabled = true; }
	public class SphereCollider : Collider { public float radius; }
	public class Renderer : Component { public bool enabled = true; }
	public class Mesh : Object { public Vector3[] vertices; public int[] triangles; }
	public class MeshFilter : Component { public Mesh mesh = new Mesh(); }
	public class AudioClip : Object { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public class AsyncOperation { internal bool isDone; }
	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal double until;
		internal int frame;
		internal bool done;
	}
}
