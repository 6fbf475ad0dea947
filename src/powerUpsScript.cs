/*
 * Spawns the prefab at a random spot, then waits a new random interval between minSpawnTime and
 * maxSpawnTime.
 */
using UnityEngine;

public class powerUpsScript : MonoBehaviour {

	// Use this for initialization
	public GameObject prefab;
	private float timer = 0;
	private float nextTime;
	public float minSpawnTime =3f;
	public float maxSpawnTime =5f;
	public float distFromCamera = 10.0f; 
	void Start () {
		nextTime = Random.Range(minSpawnTime,maxSpawnTime);
	}
	
	// Update is called once per frame
	void Update () {
		timer+= Time.deltaTime;
		if (timer > nextTime)
		{	

			// y is fixed at 0 and each copy is turned 90 degrees about x.
			Instantiate(prefab,new Vector3(Random.Range(24f,13f),0,Random.Range(0f,7f)),Quaternion.Euler(90,0,0));

		
			// Resetting to 0 drops any time over nextTime.
			timer =0;
			nextTime = Random.Range(minSpawnTime,maxSpawnTime);
		}
	}
}
