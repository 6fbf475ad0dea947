// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, as the game's scripts use them.
// The host (the player, or the tests) builds the objects and runs the frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) => ReferenceEquals (a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => base.Equals (other);
		public override int GetHashCode () => base.GetHashCode ();

		public static void Destroy (Object obj) { Engine.destroyQueue.Add (obj); }

		public static void DontDestroyOnLoad (Object target) { ((target as Component)?.gameObject ?? (GameObject)target).keep = true; }

		// A copy of a GameObject with copies of its components and children. As in Unity, public fields are copied
		// (references into the copied hierarchy point at the copies), private ones start as the class sets them,
		// and the copy is Awake-d as a new object.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<object, object> ();
			var copy = ((GameObject)original).Copy (null, map);
			foreach (var pair in map.Where (p => p.Key is Component && p.Key is not Transform))
				foreach (var field in pair.Key.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
					var value = field.GetValue (pair.Key);
					field.SetValue (pair.Value, value != null && map.TryGetValue (value, out var mapped) ? mapped : value);
				}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in map.Values.OfType<MonoBehaviour> ()) Engine.Awake (component);
			return copy;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelf = true, keep;
		readonly bool inScene;
		public readonly Transform transform;
		public string tag = "Untagged";

		public GameObject (string name) : this (name, true) { }

		GameObject (string name, bool inScene) {
			this.name = name;
			this.inScene = inScene;
			transform = new Transform { gameObject = this };
			if (inScene) Engine.objects.Add (this);
		}

		// Host-only: a prefab, which stays outside the scene, with no frames, until Instantiate copies it.
		public static GameObject Prefab (string name) => new GameObject (name, false);

		internal bool kept => keep || transform.parent != null && transform.parent.gameObject.kept;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			if (inScene) Engine.Awake (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);

		// Host-only: calls the method on each of this object's scripts that has it, as a button or a tap does.
		public void SendMessage (string methodName) {
			var receivers = components.OfType<MonoBehaviour> ().Where (b => Engine.Method (b, methodName) != null).ToList ();
			if (receivers.Count == 0) Debug.Log ("SendMessage " + methodName + " has no receiver on " + name);
			foreach (var receiver in receivers) Engine.Call (receiver, methodName);
		}

		internal GameObject Copy (Transform parent, Dictionary<object, object> map) {
			var copy = new GameObject (parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.localScale = transform.localScale;
			copy.transform.SetParent (parent);
			foreach (var component in components) {
				var clone = (Component)Activator.CreateInstance (component.GetType ());
				clone.gameObject = copy;
				copy.components.Add (clone);
				map[component] = clone;
			}
			foreach (var child in transform.children) child.gameObject.Copy (copy.transform, map);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		Vector3 world;
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		// Children move with their parent.
		public Vector3 position {
			get => world;
			set {
				foreach (var child in children) child.position += value - world;
				world = value;
			}
		}

		public void SetParent (Transform parent) {
			this.parent?.children.Remove (this);
			this.parent = parent;
			parent?.children.Add (this);
		}

		public Transform GetChild (int index) => children[index];
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine (this, routine); }

		public static void print (object message) { Debug.Log (message); }
	}
}
