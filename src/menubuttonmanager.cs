/*
 * Runs the main menu's exit dialog. Escape or the exit button springs the dialog to the origin and
 * shows the dark overlay, No sends it up to y 5 and hides the overlay, and Yes quits.
 */
using UnityEngine;

public class menubuttonmanager : MonoBehaviour {
	public GameObject ExitDailouge;
	public GameObject black;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so the tween restarts each frame while
		// Escape stays down.
		if (Input.GetKey("escape"))
		{
			iTween.MoveTo (ExitDailouge,iTween.Hash("position",new Vector3(0,0,0),"time",0.5,"easetype",iTween.EaseType.spring));
			black.SetActive (true);

		}
	}
	public void OnExit(){
		iTween.MoveTo (ExitDailouge,iTween.Hash("position",new Vector3(0,0,0),"time",0.5,"easetype",iTween.EaseType.spring));
		black.SetActive (true);

		}
	public void OnExitYes(){

		Debug.Log("morgan");
		Application.Quit();
	}
	public void OnExitNo(){
		iTween.MoveTo (ExitDailouge,iTween.Hash("position",new Vector3(0,5,0),"time",1.5,"easetype",iTween.EaseType.spring));
		black.SetActive (false);
		}
	public void OnSound(){
		
		gameObject.GetComponent<UISprite> ().spriteName= "soundoff";
	}

	public void Onprivacy(){
		Application.OpenURL ("https://studio.example/privacy-policy");
	}
}
