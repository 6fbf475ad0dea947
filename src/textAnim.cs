using UnityEngine;

public class textAnim : MonoBehaviour {

	public GameObject textanim ;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(textanim,iTween.Hash("position",new Vector3(0,4f,0),"time",1,"easetype",iTween.EaseType.easeOutBounce));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
