using UnityEngine;

/// <summary>
/// Moves the ball sequence (this transform) along a cubic Bezier path given by four control points.
/// The path position runs from 0 (start) to 1 (end), and the sequence stops at either end.
/// </summary>
public class BezierPathController : MonoBehaviour {

	public Transform[] controlPoints = new Transform[4];
	public float speed = 0.05f;
	float pathPosition;
	int direction;

	// Use this for initialization
	void Start () {
		StartSequence (0f);
	}

	// Update is called once per frame
	void Update () {
		pathPosition = System.Math.Clamp (pathPosition + direction * speed * Time.deltaTime, 0f, 1f);
		if (pathPosition == 0f || pathPosition == 1f) {
			direction = 0;
		}
		transform.position = PointAt (pathPosition);
	}

	public void StartSequence (float t) {
		pathPosition = t;
		direction = 1;
	}

	public void StopSequence () {
		direction = 0;
	}

	public void MoveBackword () {
		direction = -1;
	}

	Vector3 PointAt (float t) {
		float u = 1 - t;
		return controlPoints[0].position * (u * u * u) + controlPoints[1].position * (3 * u * u * t) + controlPoints[2].position * (3 * u * t * t) + controlPoints[3].position * (t * t * t);
	}
}
