/*
 * Spawns the assigned prefab at the world origin when the scene starts, and again on every later
 * call.
 */
using UnityEngine;

public class CallFullAd : MonoBehaviour {
    public GameObject fullAdprefab;
    public static CallFullAd instanceFullpage;
	// Use this for initialization
	void Start () {
        instanceFullpage = this;
        callfullAd();
	}
	
	
    public void  callfullAd()
    {
        GameObject.Instantiate(fullAdprefab, Vector3.zero, Quaternion.identity);
      
    }
}
