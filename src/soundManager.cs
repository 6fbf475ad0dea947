using UnityEngine;

public class soundManager : MonoBehaviour {
	public AudioClip[] audioClip;
	public static bool _resume = true;
	// Use this for initialization
	void Start () {

			PlaySound(0);
	}
	
	// Update is called once per frame
	void Update () {
	

		if(PlayerPrefs.GetInt("sound") == 1){
			
			GetComponent<AudioSource>().mute = true;
		}else{
			GetComponent<AudioSource>().mute = false;
		}


	}
	
	public void PlaySound(int clip){
			GetComponent<AudioSource>().clip = audioClip[clip];
			GetComponent<AudioSource>().Play();
	}
}
