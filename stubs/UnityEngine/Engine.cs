// Stand-in for the Unity engine (UnityEngine): the frame loop, scenes, time, input, screen, storage and web
// requests. Engine is host-only: the host registers the scenes and runs the frames that Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
	// Host-only: the engine's part.
	public static class Engine {
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public float until; public WWW www; }

		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		internal static int pendingLevel = -1;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static List<MonoBehaviour> awakeLater;
		static float now;

		// Builds objects as a scene does: every Awake runs once the whole scene is there.
		public static void Build (Action builder) {
			awakeLater = new List<MonoBehaviour> ();
			builder ();
			var awake = awakeLater;
			awakeLater = null;
			foreach (var behaviour in awake) Call (behaviour, "Awake");
		}

		// One frame: a pending scene load, then Start, Update, coroutines, LateUpdate, OnGUI, and the destroys.
		public static void Step (float deltaTime = 1 / 60f) {
			if (pendingLevel >= 0) {
				foreach (var o in objects.Where (o => !o.kept).ToList ()) Remove (o);
				var scene = scenes[pendingLevel];
				pendingLevel = -1;
				Time.timeSinceLevelLoad = 0;
				Debug.Log ("-- scene " + scene.name);
				Build (scene.build);
			}
			Time.deltaTime = deltaTime;
			Time.timeSinceLevelLoad += deltaTime;
			now += deltaTime;
			var behaviours = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in behaviours.Where (b => !b.started && Live (b))) {
				b.started = true;
				if (Call (b, "Start") is IEnumerator routine) b.StartCoroutine (routine);
			}
			foreach (var b in behaviours.Where (b => b.started)) Call (b, "Update");
			foreach (var r in routines.ToList ())
				if (r.owner.destroyed || r.owner.gameObject.destroyed) routines.Remove (r);
				else if (now >= r.until && (r.www == null || r.www.isDone) && !Advance (r)) routines.Remove (r);
			foreach (var b in behaviours.Where (b => b.started)) Call (b, "LateUpdate");
			foreach (var b in behaviours.Where (b => b.started)) Call (b, "OnGUI");
			Input.buttonDown = Input.buttonUp = false;
			Input.key = GUI.pressed = null;
			foreach (var o in destroyQueue.ToList ())
				if (o is GameObject gameObject) Remove (gameObject);
				else if (o is Component component) { component.destroyed = true; component.gameObject.components.Remove (component); }
			destroyQueue.Clear ();
		}

		// Frames for that many seconds of game time; paced, they also take that long, so web requests can finish.
		public static void Run (float seconds, bool paced = false) {
			for (int i = 0; i < Math.Round (seconds * 60); i++) {
				Step ();
				if (paced) Thread.Sleep (16);
			}
		}

		// Removes every object, kept ones too, and all that is under way.
		public static void Reset () {
			foreach (var o in objects.ToList ()) Remove (o);
			routines.Clear ();
			destroyQueue.Clear ();
			pendingLevel = -1;
			Input.button = Input.buttonDown = Input.buttonUp = Application.quit = false;
			Input.key = GUI.pressed = null;
		}

		static void Remove (GameObject gameObject) {
			foreach (var child in gameObject.transform.children.ToList ()) Remove (child.gameObject);
			gameObject.transform.SetParent (null);
			gameObject.destroyed = true;
			foreach (var component in gameObject.components) component.destroyed = true;
			objects.Remove (gameObject);
		}

		static bool Live (MonoBehaviour b) => b.enabled && !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

		internal static void Awake (Component component) {
			if (component is not MonoBehaviour behaviour) return;
			if (awakeLater != null) awakeLater.Add (behaviour);
			else Call (behaviour, "Awake");
		}

		internal static MethodInfo Method (MonoBehaviour b, string name) {
			var key = (b.GetType (), name);
			if (!methods.TryGetValue (key, out var method))
				methods[key] = method = b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method;
		}

		// Calls a script's message method, as Unity does: an exception is logged and the frame goes on.
		internal static object Call (MonoBehaviour b, string name) {
			if (!Live (b)) return null;
			try {
				return Method (b, name)?.Invoke (b, null);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
				return null;
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			var routine = new Routine { owner = owner, steps = steps };
			if (Advance (routine)) routines.Add (routine);
		}

		// Runs a coroutine to its next yield; false once it has finished.
		static bool Advance (Routine r) {
			try {
				if (!r.steps.MoveNext ()) return false;
			} catch (Exception e) {
				Debug.Log (e);
				return false;
			}
			r.until = r.steps.Current is WaitForSeconds wait ? now + wait.seconds : 0;
			r.www = r.steps.Current as WWW;
			return true;
		}
	}

	public enum RuntimePlatform { Android, IPhonePlayer, WindowsPlayer, WSAPlayerARM, WSAPlayerX64, WSAPlayerX86 }

	public static class Application {
		public static string loadedLevelName;
		public static int loadedLevel;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string bundleIdentifier = "com.example.game";
		// Host-only: set once Quit is called, so the host ends.
		public static bool quit;

		// Host-only: adds a scene to the build list.
		public static void AddScene (string name, Action build) { Engine.scenes.Add ((name, build)); }

		public static void LoadLevel (string name) {
			int index = Engine.scenes.FindIndex (s => string.Equals (s.name, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0) Debug.Log ("Scene '" + name + "' couldn't be loaded: it is not in the build list");
			else LoadLevel (index);
		}

		// The scene is built at the start of the next frame.
		public static void LoadLevel (int index) {
			loadedLevel = index;
			loadedLevelName = Engine.scenes[index].name;
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }

		public static void Quit () {
			Debug.Log ("Quit");
			quit = true;
		}
	}

	public static class Time {
		public static float deltaTime, timeSinceLevelLoad;
	}

	public static class Input {
		// Host-only: mouse button 0 pressed, held and released in this frame, the pointer, and the key held.
		public static bool buttonDown, button, buttonUp;
		public static string key;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) => button == 0 && buttonDown;
		public static bool GetMouseButton (int button) => button == 0 && Input.button;
		public static bool GetMouseButtonUp (int button) => button == 0 && buttonUp;
		public static bool GetKey (string name) => string.Equals (key, name, StringComparison.OrdinalIgnoreCase);
	}

	public static class Screen {
		// Host-settable: the device's screen.
		public static int width = 800, height = 480;
		public static float dpi = 160;
	}

	public static class GUI {
		// Host-only: the label of the button pressed in this frame.
		public static string pressed;

		public static bool Button (Rect position, string text) => text == pressed;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public static class SystemInfo {
		public static string deviceUniqueIdentifier => Environment.MachineName;
	}

	// Kept as key=value lines in the file that PLAYERPREFS names (playerprefs.txt by default), so they last between runs.
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values () {
			var file = Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "playerprefs.txt";
			if (file != path) {
				path = file;
				values = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1])) : new Dictionary<string, int> ();
			}
			return values;
		}

		public static int GetInt (string key) => Values ().TryGetValue (key, out var value) ? value : 0;

		public static void SetInt (string key, int value) {
			Values ()[key] = value;
			File.WriteAllLines (path, values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// A real HTTP GET through HttpClient, which honours HTTP_PROXY; when the request fails, text is "" and error says why.
	public class WWW {
		readonly Task<string> response;
		public string error { get; private set; }

		public WWW (string url) : this (url, null, null) { }

		public WWW (string url, byte[] postData, Dictionary<string, string> headers) { response = Get (url, headers); }

		async Task<string> Get (string url, Dictionary<string, string> headers) {
			try {
				using var client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
				var request = new HttpRequestMessage (HttpMethod.Get, url);
				foreach (var header in headers ?? new Dictionary<string, string> ()) request.Headers.TryAddWithoutValidation (header.Key, header.Value);
				return await (await client.SendAsync (request)).Content.ReadAsStringAsync ();
			} catch (Exception e) {
				error = e.Message;
				return "";
			}
		}

		public bool isDone => response.IsCompleted;
		public string text => isDone ? response.Result : "";
	}
}
