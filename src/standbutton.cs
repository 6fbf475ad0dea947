/*
 * Keeps the sound button's sprite in line with the saved "sound" preference, where 1 means off and
 * any other value means on. Start sets the sprite, normal sprite and hover sprite from the saved
 * value. OnSound flips all three and saves the new state.
 */
using UnityEngine;

public class standbutton : MonoBehaviour {
	public static bool offSound;
	public GameObject sound;
	


	// Use this for initialization
		void Start () {

		if (PlayerPrefs.GetInt ("sound") == 1) 
		{
				sound.GetComponent<UISprite>().spriteName =  "sound off";
				sound.GetComponent<UIButton> ().normalSprite = "sound off" ;
				sound.GetComponent<UIButton> ().hoverSprite =  "sound off" ;
		} else {

			sound.GetComponent<UISprite>().spriteName = "sound on";
			sound.GetComponent<UIButton> ().normalSprite = "sound on" ;
			sound.GetComponent<UIButton> ().hoverSprite =  "sound on" ;
		}
		
		
		
	}
	
	public void OnSound(){
		// The state is read from the sprite name, so any name other than "sound on" switches to
		// on.
		if (sound.GetComponent<UISprite>().spriteName == "sound on") {
			sound.GetComponent<UISprite>().spriteName =  "sound off";
			sound.GetComponent<UIButton> ().normalSprite = "sound off" ;
			sound.GetComponent<UIButton> ().hoverSprite =  "sound off" ;
			PlayerPrefs.SetInt ("sound" , 1);

		} else {

			sound.GetComponent<UISprite>().spriteName = "sound on";
			  sound.GetComponent<UIButton> ().normalSprite = "sound on" ;
				sound.GetComponent<UIButton> ().hoverSprite =  "sound on" ;
				PlayerPrefs.SetInt ("sound" , 0);

		}
		
	}
}
