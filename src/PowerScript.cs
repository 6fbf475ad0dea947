/*
 * Four button handlers (pause, back, bomb, magnet) each play a sound and spend one use from their
 * own PlayerPrefs count. Each spend writes the lowered count to PlayerPrefs and to the matching
 * ScoreManager counter and text. State is exposed through public static flags. Pause and back
 * re-arm themselves through timed coroutines that restart the path sequence, while bomb and magnet
 * stay used until Start runs again.
 */
using UnityEngine;
using System.Collections;

public class PowerScript : MonoBehaviour {

	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject butoon4;
	public static int magNo = 1;
	public static bool _isShoot;
	public static bool _isBack;
	public static bool _isblast;
	public static bool _isChange;
	public static bool _isMag;
	public static bool _shoot;
	public BezierPathController controller;
	public AudioSource _Audio;
	public static bool Back;
	bool _pause;
	bool _back;
	public static bool _bomb;
	public static bool _Mag;
	public static bool _stop;

	// Use this for initialization
	void Start () {
		// Static fields keep their values across instances, so Start resets every shared flag each
		// time this component starts.
		_isShoot = true;
		_isBack = false;
		_isblast = false;
		_isChange = false;
		_isMag = false;
		_shoot = false;
		Back = false;
		_bomb = true;
		_pause = true;
		_back = true;
		_Mag = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnclickPause()
	{
		// The pause flags and sound below apply even when this count is zero.
		int savedCount = PlayerPrefs.GetInt ("notiCount");

		_shoot = true;
		_Audio.Play ();
		_isShoot = false;
		if (savedCount >0 &&_pause) {
			controller.StopSequence ();
			// The chained assignment stores the new value in notiCoin and shows it; e.g.
			// savedCount 3 sets notiCoin to 2 and the text to "2".
			GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin = savedCount - 1).ToString ();
			// This re-reads the stored value, which matches savedCount, so the saved count also
			// drops to 2.
			PlayerPrefs.SetInt ("notiCount", PlayerPrefs.GetInt ("notiCount") - 1);
		} 
		// This runs even when no count is left, but only once per window. After 6 s it restarts
		// the sequence from 0 and re-arms pause.
		if (_pause) {
			StartCoroutine (Alldelay (6));
		}
		// This closes the window, so later taps neither spend nor restart the timer until Alldelay
		// reopens it.
		_pause = false;
	}

	IEnumerator Alldelay(float delay) 
	{
		yield return new WaitForSeconds(delay);
		_isShoot = true;
		_shoot = false;
		controller.StartSequence (0f);
		_pause = true;
	}

	public void OnClickBack()
	{
		int savedCount = PlayerPrefs.GetInt ("notiCount1");

		_isBack = true;
		_Audio.Play ();
		// One timer at a time: a tap before AllBack runs starts no second one.
		if (_back) {
			StartCoroutine (AllBack (5f));
		}

		if(savedCount >0){
			
		
		if (_back) {
			controller.MoveBackword ();
			GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText1.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin1 = savedCount - 1).ToString ();
			PlayerPrefs.SetInt ("notiCount1", PlayerPrefs.GetInt ("notiCount1") - 1);
		}
		
		// _back is cleared only inside the count check, so with no count left it stays true.
		_back = false;
	}
	}

	IEnumerator AllBack(float backdelay) 
	{
		yield return new WaitForSeconds(backdelay);
		controller.StopSequence ();
		controller.StartSequence (0f);
		// Back is set to true here and is reset only by Start.
		Back = true;
		_isBack = false;
		_back = true;
	}
	public void OnClickBomb()
	{
		int savedCount = PlayerPrefs.GetInt ("notiCount2");
		_Audio.Play ();
		if (savedCount >0 &&_bomb) {
			_isblast = true;
			GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText2.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin2 = savedCount - 1).ToString ();
			PlayerPrefs.SetInt ("notiCount2", PlayerPrefs.GetInt ("notiCount2") - 1);
			// Only Start sets _bomb true again, so each Start allows one bomb spend, and _isblast
			// is never cleared here.
			_bomb = false;
		} 
	}

	public void OnClickMagnate()
	{
		int savedCount = PlayerPrefs.GetInt ("notiCount3");
		_Audio.Play ();

		if (savedCount >0) {
			// The flags are set, and the count spent, only while _Mag is still true.
			if (_Mag) {
				_isChange = true;
				_isMag = true;
				GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText3.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin3 = savedCount - 1).ToString ();
				PlayerPrefs.SetInt ("notiCount3", PlayerPrefs.GetInt ("notiCount3") - 1);
				// As with the bomb, only Start re-arms _Mag.
				_Mag = false;

			}
		}
	}
}
