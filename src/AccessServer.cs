using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
public class AccessServer : MonoBehaviour {

		private string _adFullPath;
		public float CountDown;
		public static string TopCounter = "0";
		public static string BottomCounter = "0";
		public GameObject TopAd;
		public GameObject BottomAd;
		public GameObject MiscAd;
		public bool TopAdEnable;
		public bool BottomAdEnable;
		private bool TimerStart;
		public string TempWebViewUrl = string.Empty;
		Dictionary<string, string> headerDict;
		private WWW www;
		private string userStr;

		void Awake() {
				DontDestroyOnLoad(gameObject);
		}
		
		IEnumerator Start () {
				string id = SystemInfo.deviceUniqueIdentifier;
				headerDict =new Dictionary<string, string>();
				string url="http://ads.example/ads/AndroidHAdsReqv1.aspx?pid="+SolvorixAdObject.pid+"&imeiVal="+id+"&googleIdVal="+SolvorixAdObject.GoogleAdId+"&Goes="+GPSManager.goes;
				LogScript.log14=url;
				if(SolvorixAdObject.userAgentString==null)
				{
					userStr="null";
					www = new WWW(url);  
					LogScript.log11="inside Null";
				}
				else
				{
					userStr= SolvorixAdObject.userAgentString;
					headerDict.Add ("User-Agent", userStr);
					www = new WWW (url,null,headerDict);
				    LogScript.log11=headerDict["User-Agent"];
				}

				LogScript.log2="Waiting for www response ";
				yield return www;
				if (www.error != null) { TimerStart=true; yield break; }
               
		try 
		{
			SolvorixAdObject.DestroyTopBottomNow=true;
		    _adFullPath = www.text;
			string[] TmpArray=_adFullPath.Split(new string[] {"~~~~~"} , StringSplitOptions.None );
			if(TmpArray.Length<2)
			{
				TmpArray=new string[] {TmpArray[0], TmpArray[0]};
			}
			Debug.Log("Array "+_adFullPath);
			Debug.Log("Array "+TmpArray[0]);
			Debug.Log("Array "+TmpArray[1]);
			string[] TmpAdsArray=TmpArray[0].Split(new string[] {":::::"} , StringSplitOptions.None );
			string[] TmpMiscAdsArray;
			try
			{
	           TmpMiscAdsArray=TmpArray[1].Split(new string[] {":::::"} , StringSplitOptions.None );
			}
			catch(Exception e)
			{
				Debug.Log(e);
				TmpArray[1]=TmpArray[0];
				TmpMiscAdsArray=TmpArray[1].Split(new string[] {":::::"} , StringSplitOptions.None );
			}
			var topAdObject = (GameObject)Instantiate (TopAd, Vector3.zero, Quaternion.identity);
			AdScript topAdScript = topAdObject.GetComponent<AdScript> ();
			topAdScript.url = TmpAdsArray [0];
			topAdScript.CountDown = CountDown;
		    topAdScript.isTop=true;

			var bottomAdObject = (GameObject)Instantiate (BottomAd, Vector3.zero, Quaternion.identity);
			AdScript bottomAdScript = bottomAdObject.GetComponent<AdScript> ();
			bottomAdScript.url = TmpMiscAdsArray [0];
			bottomAdScript.CountDown = CountDown;
		    bottomAdScript.isTop=false;
			
		    TopCounter=TmpAdsArray[2].Trim();
			BottomCounter=TmpMiscAdsArray[2].Trim();
            TimerStart=true;
			LogScript.log2="AdServer: Top Bottom Created ";
		}catch(Exception e){ Debug.Log(e); TimerStart=true; }

	}

		void Update () {
				UpdateTimer ();
		}


		void UpdateTimer()
		{
				if (TimerStart) {
						CountDown = CountDown - Time.deltaTime;
						if (CountDown < 0) {
								Destroy (gameObject);
								SolvorixAdObject.NewAdReady=true;
				                LogScript.log2="AdServer: AdFetch Object Destroyed";
						}
				}
		}
}
