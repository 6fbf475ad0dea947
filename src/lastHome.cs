using UnityEngine;

public class lastHome : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnHome(){
		Application.LoadLevel("mainPage");
	}
}
