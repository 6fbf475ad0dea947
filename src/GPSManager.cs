using UnityEngine;

public class GPSManager : MonoBehaviour {
	
	private AndroidJavaClass gpsActivityJavaClass;
	private AndroidJavaObject toastExample;
	private AndroidJavaObject activityContext;

	private bool oneTimeGetter;

	public static string goes;
	public static string useragent;

	// Use this for initialization
	void Start () {

		AndroidJNI.AttachCurrentThread();

		gpsActivityJavaClass = new AndroidJavaClass("com.demo.shadow.LocationGoes");
		gpsActivityJavaClass.CallStatic("Call");
		oneTimeGetter = true;
		goes="null";
	}


	// Update is called once per frame
	void Update () {
		goes= gpsActivityJavaClass.CallStatic<string>("getGeos");
	}
}
