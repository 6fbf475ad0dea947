/*
 * Cycles a UI sprite through the named frames at framesPerSecond, based on time since the level
 * loaded.
 */
using UnityEngine;

public class sprietScript : MonoBehaviour {
	public string[] sprites;
	public float framesPerSecond;   
	UISprite spriteRenderer;
	public int index;

	void Start () { 
		spriteRenderer = GetComponent<UISprite>();
	}
	
	// Update is called once per frame  
	void Update () {
		
		// E.g. 2.5 s at 4 fps gives 10, and with 4 names 10 % 4 = 2.
		index = (int) (Time.timeSinceLevelLoad * framesPerSecond);
		index = index % sprites.Length;
		spriteRenderer.spriteName = sprites[index];
		
		
		
	}
}
