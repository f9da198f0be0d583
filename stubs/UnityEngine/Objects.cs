// Stand-in for the game engine's object model (UnityEngine): objects, components, the transform
// hierarchy and behaviours, only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object FindObjectOfType (Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType (Type type) {
			return Loop.components.Where(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy).ToArray();
		}

		/// <summary>
		/// Destroys at once, not at the end of the frame as Unity does, and only GameObjects: a
		/// component passed here fails the cast.
		/// </summary>
		public static void Destroy (Object o) {
			GameObject go = (GameObject)o;
			foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
			go.transform.parent = null;
			go.destroyed = true;
			Loop.objects.Remove(go);
			Loop.components.RemoveAll(c => c.gameObject == go);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public Component[] GetComponentsInChildren (Type type) { return gameObject.GetComponentsInChildren(type); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Loop.Run(this, routine); }
		public void StopAllCoroutines () {
			foreach (Coroutine c in Loop.coroutines) if (c.owner == this) c.done = true;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal bool destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			Loop.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Loop.components.Add(c);
			return c;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// Only sets the flag; Unity would also send OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component GetComponent (Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }
		public Component[] GetComponentsInChildren (Type type) {
			return components.Where(type.IsInstanceOfType)
				.Concat(transform.children.Where(t => t.gameObject.activeSelf).SelectMany(t => t.gameObject.GetComponentsInChildren(type)))
				.ToArray();
		}

		public static GameObject Find (string name) { return Loop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		public static GameObject FindWithTag (string tag) { return Loop.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }

		// Calls the method on each behaviour of this object that has it; one that returns IEnumerator runs as a coroutine.
		public void SendMessage (string methodName) {
			// A method that no behaviour has is skipped silently, where Unity by default logs an
			// error.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) Loop.Call(b, methodName);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			// World position and rotation are kept, but not world scale, which Unity also keeps.
			set {
				Vector3 p = position;
				Quaternion q = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = q;
			}
		}
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// Matches a direct child's name only; Unity also accepts a path with "/".
		/// </summary>
		public Transform Find (string name) { return children.FirstOrDefault(t => t.gameObject.name == name); }
		public Transform FindChild (string name) { return Find(name); }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		internal Vector3 TransformPoint (Vector3 p) {
			Vector3 q = localPosition + localRotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			return parentTransform == null ? q : parentTransform.TransformPoint(q);
		}
		public Vector3 InverseTransformPoint (Vector3 p) {
			if (parentTransform != null) p = parentTransform.InverseTransformPoint(p);
			Vector3 q = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z / localScale.z);
		}
		// The largest world scale, by which a sphere collider's radius grows.
		internal float Scale () {
			float s = Math.Max(Math.Abs(localScale.x), Math.Max(Math.Abs(localScale.y), Math.Abs(localScale.z)));
			return parentTransform == null ? s : s * parentTransform.Scale();
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
