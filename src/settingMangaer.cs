/*
 * Toggles a settings menu. Each click either slides the music, sound and reset objects into a
 * column or gathers all three back to one point. The static _isClick holds which way the next
 * click goes, and Start sets it true, so the first click opens the menu.
 */
using UnityEngine;

public class settingMangaer : MonoBehaviour {
	public GameObject music;
	public GameObject sound;
	public GameObject reset;
	// Use this for initialization
	void Start () {
		_isClick = true;
	}

	public void OnSettingClick()
	{
		if (_isClick == true)
		{
			iTween.MoveTo(music,iTween.Hash("position",new Vector3(1.55f,0,0),"time",0.8,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(sound,iTween.Hash("position",new Vector3(1.55f,-0.35f,0f),"time",0.8,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(reset,iTween.Hash("Position",new Vector3(1.55f,-0.7f,0),"time",0.8,"easetype",iTween.EaseType.easeInOutBack));
			_isClick = false;
		}
		else
		{
			// Closing uses a 1-second easeInBack, and all three meet at y 0.75.
			iTween.MoveTo(music,iTween.Hash("position",new Vector3(1.55f,0.75f,0),"time",1,"easetype",iTween.EaseType.easeInBack));
			iTween.MoveTo(sound,iTween.Hash("position",new Vector3(1.55f,0.75f,0),"time",1,"easetype",iTween.EaseType.easeInBack));
			iTween.MoveTo(reset,iTween.Hash("position",new Vector3(1.55f,0.75f,0),"time",1,"easetype",iTween.EaseType.easeInBack));
			_isClick = true;
		}
	}

	public static bool _isClick;
}
