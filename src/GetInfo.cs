using UnityEngine;

public class GetInfo : MonoBehaviour {

		AndroidJavaObject testobj;
		AndroidJavaObject playerActivityContext;
		string UserAgent;
		string GoogleAdId;
	
		public GetInfo() {
		}
		void Start () {
				try {
						if (testobj == null) {
								using (AndroidJavaClass unityClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
										playerActivityContext = unityClass.GetStatic<AndroidJavaObject> ("currentActivity");
								}
								if (playerActivityContext == null) {
										Debug.Log ("Not Worked");
								}
						}
				} catch (System.Exception e) {
						Debug.Log (e);
				}
		}
	
		void Update ()
		{
				try {
				if ((GoogleAdId == null || GoogleAdId=="0" || GoogleAdId==string.Empty) || UserAgent == null) {
								CallAd();
						} else {
								Destroy (this.gameObject);
						}
				}catch(System.Exception e){
						
						Debug.Log (e);
				}
		}

		public void CallAd ()
		{
				AndroidJavaClass activityClass = new AndroidJavaClass ("com.solvorix.googleadid.UserActivity");
				GoogleAdId= activityClass.CallStatic<string>("CallAdId", new object[1] { playerActivityContext });
				UserAgent=activityClass.CallStatic<string>("GetUserAgent", new object[] {  });
				LogScript.log7=GoogleAdId;
				LogScript.log8=UserAgent;
				SolvorixAdObject.GoogleAdId=GoogleAdId;
		}

}
