/*
 * On click, stores this object's numeric name as the current level and loads that scene.
 */
using UnityEngine;

public class loadLevel : MonoBehaviour {

	public static int currentLevel;
	public static int highestLevel;
	public GameObject levelparticle ; 

	void OnMouseUpAsButton(){
		currentLevel = int.Parse(transform.name);
		Application.LoadLevel(transform.name);

	}
}
