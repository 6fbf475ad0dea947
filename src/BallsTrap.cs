using UnityEngine;

public class BallsTrap : MonoBehaviour {

	public static bool _win;
	public static bool _levelretry;

	// Use this for initialization
	void Start () {
		// Statics outlive the level, so every Start resets the win.
		_win = false;
	}
}
