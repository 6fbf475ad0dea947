using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public class FullpageAdRequest : MonoBehaviour {

	private string userStr,_adFullPath;
	private WWW www;
	public static string TopCounter = "0";
	public string TempWebViewUrl = string.Empty;
	public GameObject FullAd;
	Dictionary<string, string> headerDict;
	

	string Goes=GPSManager.goes;

	void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	IEnumerator Start () {
		string id = SystemInfo.deviceUniqueIdentifier;
		headerDict =new Dictionary<string, string>();
		string url="http://ads.example/ads/fAds.aspx?pid="+SolvorixAdObject.pid+"&Cid="+SolvorixAdObject.cid+"&imei="+id+"&GAdId="+SolvorixAdObject.GoogleAdId+"&Goes="+Goes;
		LogScript.log15=url;
		LogScript.log10="Created   Full AD";
		if(SolvorixAdObject.userAgentString==null)
		{
		    userStr="null";
			www = new WWW(url);  
			LogScript.log10="inside Null";
		}
		else
		{
			userStr= SolvorixAdObject.userAgentString;
			headerDict.Add ("User-Agent", userStr);
			www = new WWW (url,null,headerDict);
		    LogScript.log10=headerDict["User-Agent"];
		}

	    LogScript.log10=SolvorixAdObject.userAgentString;
		yield return www;    
		try 
		{
			
		    _adFullPath = www.text;
			string[] TmpArray=_adFullPath.Split(new string[] {"~~~~~"} , StringSplitOptions.None );
			TmpArray=TmpArray[0].Split(new string[] {":::::"} , StringSplitOptions.None );
			var go = (GameObject)Instantiate (FullAd, Vector3.zero, Quaternion.identity);
			FullPageAdScript fullAdScript=go.GetComponent<FullPageAdScript> ();
			fullAdScript.url=TmpArray[0];
			TopCounter=TmpArray[1];	
			Destroy (gameObject);
				
		}catch(Exception e){ 
			Debug.Log(e); 
			LogScript.log5="Eror";
			LogScript.log10="Eror";

		}
	}

}
