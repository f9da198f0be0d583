// Stand-in for the game engine's host loop (not an engine class): the scenes by name and one frame
// step, driven by the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Loop {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		private static string next;
		private static AsyncOperation nextLoad;
		private static double time;
		private static int frame;

		public static void Register (string name, Action build) { scenes[name] = build; }

		public static void Load (string name) {
			if (!scenes.ContainsKey(name)) {
				Console.WriteLine("error: no scene " + name);
				return;
			}
			objects.Clear();
			components.Clear();
			coroutines.Clear();
			touching.Clear();
			scenes[name]();
		}

		internal static AsyncOperation Ask (string name) {
			next = name;
			return nextLoad = new AsyncOperation();
		}

		public static void Tap () { Input.mouse = true; }
		public static void Key (KeyCode key) { Input.key = key; }

		// One frame of 1/60 s.
		public static void Step () {
			// Each frame is exactly 1/60 s times timeScale, unlike Unity's measured frame time,
			// and Awake runs at the next Step rather than when the component is added.
			frame++;
			Time.deltaTime = Time.smoothDeltaTime = Time.timeScale / 60;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Active()) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in Active()) if (!b.started && b.enabled) { b.started = true; Call(b, "Start"); }
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray()) Resume(c);
			coroutines.RemoveAll(c => c.done);
			Each("LateUpdate");
			Triggers();
			if (next != null) {
				string name = next;
				next = null;
				nextLoad.isDone = true;
				Load(name);
			}
			Input.mouse = false;
			Input.key = null;
		}

		private static List<MonoBehaviour> Active () {
			return components.OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy).ToList();
		}

		private static void Each (string method) {
			foreach (MonoBehaviour b in Active()) if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, method);
		}

		internal static void Call (MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return;
			IEnumerator routine = m.Invoke(b, args) as IEnumerator;
			if (routine != null) b.StartCoroutine(routine);
		}

		internal static Coroutine Run (MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Next(c);
			return c;
		}

		private static void Resume (Coroutine c) {
			if (c.done || c.frame == frame) return;
			if (!c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
			if (c.wait is WaitForSeconds && time < c.until) return;
			if (c.wait is Coroutine && !((Coroutine)c.wait).done) return;
			if (c.wait is AsyncOperation && !((AsyncOperation)c.wait).isDone) return;
			Next(c);
		}

		private static void Next (Coroutine c) {
			if (!c.routine.MoveNext()) { c.done = true; return; }
			c.wait = c.routine.Current;
			c.frame = frame;
			if (c.wait is WaitForSeconds) c.until = time + ((WaitForSeconds)c.wait).seconds;
		}

		// Enter and exit messages for the pairs of enabled sphere colliders that start or stop overlapping.
		private static void Triggers () {
			// Every overlapping pair of enabled sphere colliders counts, with none of the
			// isTrigger or Rigidbody checks Unity needs. The messages also come after LateUpdate,
			// whereas Unity sends them in its physics step before Update.
			List<SphereCollider> all = components.OfType<SphereCollider>().Where(c => c.enabled && c.gameObject.activeInHierarchy).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Vector3 d = all[i].transform.position - all[j].transform.position;
					float reach = all[i].radius * all[i].transform.Scale() + all[j].radius * all[j].transform.Scale();
					if (d.x * d.x + d.y * d.y + d.z * d.z < reach * reach) now.Add((all[i], all[j]));
				}
			foreach ((Collider a, Collider b) in now.Except(touching).ToList()) { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); }
			foreach ((Collider a, Collider b) in touching.Except(now).ToList()) { Send(a, "OnTriggerExit", b); Send(b, "OnTriggerExit", a); }
			touching = now;
		}

		private static void Send (Collider to, string method, Collider other) {
			if (!to.gameObject.activeInHierarchy) return;
			foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToArray()) Call(b, method, other);
		}
	}
}
