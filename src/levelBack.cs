using UnityEngine;

public class levelBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnBackLevel(){
			Application.LoadLevel("mainPage");
	}
}
