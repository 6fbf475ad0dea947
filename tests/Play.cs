using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's statics are shared, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts on an empty engine, with the player's scenes, the device's screen and a PlayerPrefs file of its own.
public abstract class Play {
	static Play () { Player.Scenes.Register (); }

	protected Play () {
		Engine.Reset ();
		Environment.SetEnvironmentVariable ("PLAYERPREFS", Path.GetTempFileName ());
		(Screen.width, Screen.height, Screen.dpi, Application.platform) = (800, 480, 160, RuntimePlatform.Android);
		SolvorixAdObject.EnableTopAds = SolvorixAdObject.EnableBottomAds = true;
		SolvorixAdObject.TopisCustom = SolvorixAdObject.BottomisCustom = SolvorixAdObject.DestroyTopBottomNow = false;
	}

	protected static void Load (string scene) {
		Application.LoadLevel (scene);
		Engine.Step ();
	}

	protected static GameObject Find (string name) => GameObject.Find (name);

	protected static T Get<T> (string name) => Find (name).GetComponent<T> ();

	protected static string At (string name) => Find (name).transform.position.ToString ();

	protected static float X (string name) => Find (name).transform.position.x;

	protected static string Printed (Action action) {
		var console = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
