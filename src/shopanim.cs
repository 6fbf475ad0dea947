using UnityEngine;

public class shopanim : MonoBehaviour {

	public GameObject BayAnim;
	// Use this for initialization
	void Start () {
		iTween.MoveTo (BayAnim,iTween.Hash("position",new Vector3(19.5f,-5.4f,0),"time",0.8f,"easetype",iTween.EaseType.spring));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
