/*
 * Drags a scroll anchor sideways with the mouse and eases LevelPage toward it every frame. A press
 * records the starting mouse and anchor positions. While the button is held, the anchor follows at
 * three times the drag distance and is kept between TopPoint and DownPoint.
 */
using UnityEngine;

public class verticalScroll : MonoBehaviour {

	// Use this for initialization

	public GameObject  LevelPage;
	private Vector3 initialMousePos;
	private Vector3 initialBgPos;
	private Vector3 mousePos;
	
	public float TopPoint = 0f;
	public float DownPoint = 0f;
	
	private bool isPressed;
	private float differencePos = 0;
	
	void Start () {
		isPressed = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each frame closes a tenth of the remaining gap, so the page trails the anchor smoothly.
		LevelPage.transform.position = Vector3.Lerp(LevelPage.transform.position , transform.position ,0.1f);
		
		if(Input.GetMouseButtonDown(0))
		{
			
			initialMousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));
			initialBgPos = transform.position;
			isPressed = true;
		}
		
		
		if(Input.GetMouseButton(0)){
			
			mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));	
			
			if(isPressed)
			{
				differencePos = mousePos.x - initialMousePos.x ; 
				
				
				// A zero drag never moves the anchor. Otherwise the clamps below keep it in range,
				// e.g. with Top -10, Down 0, start 0 and drag -5, it goes to -15 and is clamped to
				// -10.
				if((transform.position.x >= TopPoint && differencePos < 0) || (transform.position.x <= DownPoint && differencePos > 0))
				{
					transform.position =  initialBgPos + new Vector3(differencePos * 3 , 0f, 0f);
				}
				
				if(transform.position.x > DownPoint)
				{
					// Clamping also resets y and z to 0.
					transform.position = new Vector3(DownPoint , 0f, 0f);
				}
				if(transform.position.x < TopPoint)
				{
					transform.position = new Vector3(TopPoint , 0f , 0f);
				}
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			isPressed = false;
		}
	}
}
