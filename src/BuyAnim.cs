/*
 * On start, springs the assigned object to a fixed position over 0.8 seconds.
 */
using UnityEngine;

public class BuyAnim : MonoBehaviour {

	public GameObject Buyanim;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(Buyanim,iTween.Hash("position",new Vector3(19.5f,3.3f,0),"time",0.8f,"easetype",iTween.EaseType.spring));
	}
}
