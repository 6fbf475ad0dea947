/*
 * Handles end-of-level buttons: next, home, retry and shop. Levelsave advances
 * loadLevel.currentLevel and raises the highest level saved in PlayerPrefs once it is passed.
 */
using UnityEngine;

public class next_level : MonoBehaviour {
	GameObject levelnu;
	int levelNo;
public static  bool _comp;
	public static  bool _loose;
	public static bool retry;

	// Use this for initialization
	void Start () {
		_comp = false;
		retry = false;
	}

	public void Onnext(){

			// The scene name is parsed as a number and one is added, e.g. scene "12" loads "13".
			Application.LoadLevel((int.Parse (Application.loadedLevelName) + 1).ToString());

		}

	public void OnHome(){
		Application.LoadLevel ("mainPage");
	}

	public void OnCompRetry(){
		Application.LoadLevel(Application.loadedLevel);
	}

	public void OnRetry(){
		Application.LoadLevel (Application.loadedLevel);
		}

	public void OnShop(){
		BallsTrap._levelretry=true;
		// This decrement and Levelsave's increment leave currentLevel unchanged.
		loadLevel.currentLevel--;
		Levelsave ();
		Application.LoadLevel("shop");
	}

	public void Levelsave(){

		loadLevel.currentLevel++;
		loadLevel.highestLevel = PlayerPrefs.GetInt("Level");
		
		// GetInt returns 0 for a missing key, so an unsaved value becomes 151.
		if(loadLevel.highestLevel == 0){
			loadLevel.highestLevel = 151;
		}
		
		// Raises the saved level by only one step, e.g. highest 151 and current 152 saves 152.
		if(loadLevel.currentLevel > loadLevel.highestLevel){
			
			loadLevel.highestLevel ++;
			PlayerPrefs.SetInt("Level",loadLevel.highestLevel);
		}
		
	}
}
