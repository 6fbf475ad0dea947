/*
 * Counts play time while BallsTrap._win is false. On a win it stores a star rating for
 * loadLevel.currentLevel in PlayerPrefs and shows one to three child stars from the saved value.
 */
using UnityEngine;

public class levelstaranim : MonoBehaviour {

	int frames;
	int timeCounter;
	bool _star;
	// Use this for initialization
	void Start () {
		frames = 1;
		_star = false;
	}
	
	// Update is called once per frame
	void Update () {

		if(!BallsTrap._win){

			// frames starts at 1, so the first tick comes after 59 updates and each later one
			// after 60.
			frames++;
			if(frames % 60 == 0){
				frames = 0;
				timeCounter++;
			}

			}

		if(BallsTrap._win){
			// _star makes the rating be written only once per win, while the stars are refreshed
			// every frame.
			if(!_star){
			_star = true;
				if(timeCounter < 50){
				PlayerPrefs.SetInt("star" + loadLevel.currentLevel,3);
			}else if(timeCounter >= 50 && timeCounter < 120){
				// A saved 3 is never lowered; a saved 2 or less is set to 2.
				if(PlayerPrefs.GetInt("star" + loadLevel.currentLevel) <= 2){
				PlayerPrefs.SetInt("star" + loadLevel.currentLevel,2);
				}
			}else{
				if(PlayerPrefs.GetInt("star" + loadLevel.currentLevel) <= 1){
				PlayerPrefs.SetInt("star" + loadLevel.currentLevel,1);
			}
			}
			}
			// Children 0, 1 and 2 are the stars; any saved value other than 3 or 2 shows one.
			if(PlayerPrefs.GetInt("star" + loadLevel.currentLevel) == 3){
				transform.GetChild(0).gameObject.SetActive(true);
				transform.GetChild(1).gameObject.SetActive(true);
				transform.GetChild(2).gameObject.SetActive(true);
			}else if(PlayerPrefs.GetInt("star" + loadLevel.currentLevel) == 2){

				transform.GetChild(0).gameObject.SetActive(true);
				transform.GetChild(1).gameObject.SetActive(true);
			}else {
					transform.GetChild(0).gameObject.SetActive(true);
			}

		}
	}
}
