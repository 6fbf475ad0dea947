using UnityEngine;

public class mainShop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMainShop(){
		Application.LoadLevel("Shop");
	}
}
