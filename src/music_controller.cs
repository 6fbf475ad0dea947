using UnityEngine;

public class music_controller {

	// Use this for initialization
	void Start () {
	
	}

	public void play(){

	}
}
