// The start: a console program that does the engine's part. It builds the scenes as they load, runs the frames,
// and takes one typed command a line on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Player {
	static class Program {
		const string Help = "commands: click OBJECT METHOD | tap OBJECT | press X Y | drag X Y | release | key NAME | gui LABEL | link OBJECT URL | wait SECONDS | show | quit";

		static void Main () {
			// Invariant culture makes float.Parse read "press 1.5 2" with a dot on any machine,
			// and printed vectors use dots too.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			// Registering comes first: Boot ends in LoadLevel("mainPage"), which finds the scene
			// by name in the registered list.
			Scenes.Register ();
			Engine.Build (Scenes.Boot);
			// Boot's LoadLevel only queues the main page, so this first frame builds it and runs
			// its Start methods before the help line.
			Engine.Step ();
			Console.WriteLine (Help);
			string line;
			// Input ends the loop, and so does the quit flag, set by the quit command or by a
			// script calling Application.Quit.
			while (!Application.quit && (line = Console.ReadLine ()) != null) {
				var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
				try {
					if (words.Length > 0) Run (words);
				} catch (Exception e) {
					// A failing command prints its message and the loop goes on: a missing word
					// (index out of range), a bad number, or an unknown object.
					Console.WriteLine (e.Message);
				}
			}
		}

		static void Run (string[] words) {
			// Local lookup of the object named by the second word; a null result becomes an
			// exception with a readable message for Main's catch.
			GameObject Named () => GameObject.Find (words[1]) ?? throw new ArgumentException ("no active object named " + words[1]);
			switch (words[0]) {
			case "click":
				var clicked = Named ();
				var button = clicked.GetComponent<UIButton> ();
				// An object without UIButton gets the method directly; a button routes it to its
				// target and returns false when disabled.
				if (button == null) clicked.SendMessage (words[2]);
				else if (!button.Click (words[2])) Console.WriteLine (words[1] + " is disabled");
				break;
			case "tap":
				Named ().SendMessage ("OnMouseUpAsButton");
				break;
			case "press":
			case "drag":
				// press raises buttonDown, drag does not; Step clears buttonDown at the end of the
				// frame, so "press 400 240" then "drag 420 240" gives one frame with
				// GetMouseButtonDown true and then only GetMouseButton.
				Input.buttonDown = words[0] == "press";
				Input.button = true;
				Input.mousePosition = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), 0);
				break;
			case "release":
				Input.button = false;
				// The pointer stays where the last press or drag put it; buttonUp lasts the one
				// frame that follows.
				Input.buttonUp = true;
				break;
			case "key":
				Input.key = words[1];
				break;
			case "gui":
				GUI.pressed = words[1];
				break;
			case "link":
				if (!Named ().GetComponent<UniWebView> ().Tap (words[2])) Console.WriteLine ("no such link in " + words[1]);
				break;
			case "wait":
				// wait runs its own frames, 60 per second and paced so web requests can finish, so
				// it returns without the extra Step below.
				Engine.Run (float.Parse (words[1]), true);
				return;
			case "show":
				Show ();
				return;
			case "quit":
				Application.quit = true;
				return;
			default:
				Console.WriteLine (Help);
				return;
			}
			// Each input command gets exactly one frame, so its one-frame flags are seen once and
			// then cleared by Step.
			Engine.Step ();
		}

		// A line per active object: what a user sees of it.
		static void Show () {
			foreach (var o in Engine.objects.Where (o => o.activeInHierarchy)) {
				var parts = new List<string> { o.name, o.transform.position.ToString () };
				// Scale is listed only when its text differs from "(1, 1, 1)".
				if (o.transform.localScale.ToString () != "(1, 1, 1)") parts.Add ("scale " + o.transform.localScale);
				if (o.GetComponent<TextMesh> () is TextMesh text) parts.Add ("text \"" + text.text + "\"");
				if (o.GetComponent<UISprite> () is UISprite sprite) parts.Add ("sprite \"" + sprite.spriteName + "\"");
				if (o.GetComponent<UIButton> () is UIButton b) parts.Add (b.isEnabled ? "enabled" : "disabled");
				if (o.GetComponent<Camera> () is Camera camera) parts.Add ((camera.enabled ? "camera " : "camera off ") + camera.rect + " size " + camera.orthographicSize);
				// The layer is listed only once a sorting layer name has been set.
				if (o.GetComponent<MeshRenderer> () is MeshRenderer mesh && mesh.sortingLayerName != null) parts.Add ("layer " + mesh.sortingLayerName + " order " + mesh.sortingOrder);
				if (o.GetComponent<AudioSource> () is AudioSource audio) parts.Add ("audio " + audio.clip?.name + (audio.isPlaying ? " playing" : "") + (audio.mute ? " muted" : ""));
				if (o.GetComponent<UniWebView> () is UniWebView web) parts.Add ("web view " + (web.shown ? "shown at " + web.insets : "hidden") + " html " + web.html);
				Console.WriteLine (string.Join (" ", parts));
			}
			// loadedLevelName changes as soon as LoadLevel is called, but the scene is built in
			// the next frame, so this name can be ahead of the objects listed above.
			Console.WriteLine ("scene " + Application.loadedLevelName);
		}
	}
}
