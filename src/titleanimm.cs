using UnityEngine;

public class titleanimm : MonoBehaviour {

	// Use this for initialization
	public GameObject titleanim;
	public GameObject stand;
	void Start () {
		iTween.MoveTo (titleanim,iTween.Hash("position",new Vector3(0f,0.8f,0),"time",1,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (stand , iTween.Hash ("position",new Vector3(0f,0f,0) , "time",2, "easetype", iTween.EaseType.easeOutBounce));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
