using UnityEngine;
public class FullPageAdScript : MonoBehaviour
{
		AdSelectScript selectscript;
		public string url = "http://www.google.com";
		private UniWebView _webView;
		public GameObject cross;
		public GameObject BackGround;
		private readonly int keycodeback=4 ;
		public static FullPageAdScript instance;	
		UniWebViewOrientation currentOrientation;
		public static string log = "nothing";
		public static string log1 = "log1";
		public static string log2 = "log2";

		void Awake()
		{
				if (instance == null) {
						DontDestroyOnLoad (gameObject);
				}
				instance = this;

		}
		void Start ()
		{
				selectscript = GameObject.Find ("_SolvorixRMAd").GetComponent<AdSelectScript> ();
				_webView = GetComponent<UniWebView>();
				if (_webView == null) {	
						_webView = CreateWebView(); 
						_webView.LoadHTMLString(url, null);			
				}
		}

		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
							
						RaycastHit hit;
						Ray ray = Camera.allCameras [1].ScreenPointToRay (Input.mousePosition);
			            if (Physics.Raycast (ray, out hit, 100)) {
								log = hit.transform.name;
				                Debug.Log ("You selected the " + hit.transform.name);
				                if (hit.transform.name == "Cross") {
					                  		Debug.Log ("button presed");
				                      	    DestroyAd();	
								}
			            }
		        }
		}

	
		
		
		private UniWebView CreateWebView ()
		{
				var webView = gameObject.AddComponent<UniWebView> ();
				webView.backButtonEnable  = false;
				webView.InsetsForScreenOreitation += InsetsForScreenOreitation;
				webView.bouncesEnable = false;
				webView.AddUrlScheme ("http");
				webView.AddUrlScheme ("https");
				webView.OnReceivedMessage += OnReceivedMessage;	
				webView.OnReceivedKeyCode += OnReceivedKeycode;
				webView.OnLoadComplete += OnLoadComplete;
		        webView.SetShowSpinnerWhenLoading(false);	
				webView.SetBackgroundColor (Color.black);
				return webView;
		}
		
		private UniWebViewEdgeInsets InsetsForScreenOreitation (UniWebView webView, UniWebViewOrientation orientation)
		{
	
		     currentOrientation=orientation;
				if (currentOrientation == UniWebViewOrientation.LandScape) {
						return new UniWebViewEdgeInsets (150, 0, 0, 0);			
				} else {
						return new UniWebViewEdgeInsets (200, 0, 0, 0);			
				}
		

		}
		
		private void OnReceivedMessage (UniWebView webView, UniWebViewMessage message)
		{
				Application.OpenURL (message.rawMessage);
				DestroyAd();
		}
		
		private void OnReceivedKeycode (UniWebView webView, int keycode)
		{
		}

		private void OnLoadComplete (UniWebView webView,bool success,string errorMessage)
	    {
			LogScript.log5="html loaded ";
			if(success)
				{
                HideAd();
				}
			}
		
		public void HideAd ()
		{
				if (_webView != null) {
						LogScript.log10=" not null click";
						_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
				}
		}
		
		public void DestroyAd ()
		{
			   if (_webView != null) {
					LogScript.log10=" not null click";
					_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);			
					_webView.Stop ();
					_webView = null;
				}
				CallFullAd.instanceFullpage.callfullAd();
				Destroy (gameObject);
		 }
		
		public void ShowAd ()
		{

				if (_webView != null) {
						_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
						GameObject background = (GameObject)Instantiate (BackGround, Vector3.zero, Quaternion.identity);
						background.transform.localScale = new Vector3 (5f, 5f, 5f);
						background.transform.SetParent (this.transform);
						GameObject go = (GameObject)Instantiate (cross, Vector3.zero, Quaternion.identity);
						go.transform.SetParent (this.transform);
						go.name = "Cross";
						if (currentOrientation == UniWebViewOrientation.LandScape) {
								Vector3 pos = new Vector3 (0.96f, 0.945f, 0);
								
								Vector3 screenPos = Camera.allCameras[1].ViewportToWorldPoint (pos);
								go.transform.position = screenPos;
								go.transform.localScale = new Vector3 (0.2f, 0.2f, 0.2f);
						} else {
								
								Vector3 pos = new Vector3 (0.945f, 0.945f, 0);
								
								Vector3 screenPos = Camera.allCameras[1].ViewportToWorldPoint (pos);
								go.transform.position = screenPos;
								go.transform.localScale = new Vector3 (0.15f, 0.15f, 0.15f);
						}
				} else {
						DestroyAd ();
				}
		}		
	
}
