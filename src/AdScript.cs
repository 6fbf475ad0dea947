using UnityEngine;

public class AdScript : MonoBehaviour {
		
		public string url;
		private UniWebView _webView;
		public float CountDown;
		public bool isTop;
		private bool RunOnce,oncegetUserAgent;
		public string ln;
		public bool cns;
		public int cn;
		private bool shudshow;
		private bool temp,temp1;
		
		void Awake() {
				DontDestroyOnLoad(gameObject);
		}
		
		void Start ()
		{
				temp=SolvorixAdObject.EnableTopAds;
				temp1=SolvorixAdObject.EnableBottomAds;
			    oncegetUserAgent=true;
				_webView = GetComponent<UniWebView> ();
				if (_webView == null) {
						_webView = gameObject.AddComponent<UniWebView> ();
						_webView.InsetsForScreenOreitation += InsetsForScreenOreitation;
						_webView.backButtonEnable  = false;
						_webView.bouncesEnable = false;
						_webView.AddUrlScheme ("http");				
						_webView.AddUrlScheme ("https");
						_webView.OnReceivedMessage += OnReceivedMessage;
		
						_webView.OnLoadComplete += OnLoadComplete;
						_webView.SetShowSpinnerWhenLoading (false);			
						_webView.SetTransparentBackground (true);

						_webView.LoadHTMLString (url, null);
				}
				ln = Application.loadedLevelName;
				
				
		}
		
		public void ResetPosFunc ()
		{
				if (_webView != null) {
						
						if (ln != Application.loadedLevelName) {
								ln = Application.loadedLevelName;
							    cns=true;
						}
						if(cns){
							   cn++;
							   if(cn>=5)
							   {
								  cns=false;
								  cn=0; 
			
						          {	
									_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
									_webView.InsetsForScreenOreitation -= InsetsForScreenOreitation;
									_webView.InsetsForScreenOreitation += InsetsForScreenOreitation;
									if (shudshow) {
										_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
									}
								}
							}
						}
				}
		}
		
		public void EnableDisableAd ()
		{
				if (_webView != null) {
						if (isTop) {
								if (temp != SolvorixAdObject.EnableTopAds) {
										if (!SolvorixAdObject.EnableTopAds) {
												_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
												shudshow = false;
										} else {
												_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
												shudshow = true;
										}
				                        temp=SolvorixAdObject.EnableTopAds;
								    }
						} else {
								if (temp1 != SolvorixAdObject.EnableBottomAds) {
										if (!SolvorixAdObject.EnableBottomAds) {
												_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
												shudshow = false;
										} else {
										
												_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
												shudshow = true;
										}
				                        temp1=SolvorixAdObject.EnableBottomAds;
								    }
						}
				}
		}
		
		void Update ()
		{
				ResetPosFunc ();
				EnableDisableAd ();
				updateTime ();
				if(_webView != null && _webView.userAgent.ToString ()!=null && _webView.userAgent.ToString ()!=string.Empty && oncegetUserAgent)
				{
				   SolvorixAdObject.userAgentString=_webView.userAgent.ToString ();	
				   oncegetUserAgent=false;
				}
				
		}
		
		private UniWebViewEdgeInsets InsetsForScreenOreitation (UniWebView webView, UniWebViewOrientation orientation)
		{
				float a;
				float tmpdpi = Screen.dpi;
				LogScript.log1 = string.Empty + tmpdpi;
				if (tmpdpi <= 161) {
						if (orientation == UniWebViewOrientation.LandScape) {
								if (Screen.height > 600 && Screen.width > 1000) {
										a = 2;
								} else {
										a = 1;
								}
						} else {
								if (Screen.height > 1000 && Screen.width > 600) {
										a = 2;
								} else {
										a = 1;
								}
						}
				} else if (tmpdpi >= 162 && tmpdpi < 180) {
						a = 1;
				} else if (tmpdpi >= 180 && tmpdpi < 270) {
						a = 1.5f;
				} else if (tmpdpi >= 270 && tmpdpi < 360) {
						a = 2;
				} else if (tmpdpi >= 360) {
						a = 3;
				} else {
						a = 0;
				}

				if (isTop) {
						if (!SolvorixAdObject.TopisCustom) {
								if (orientation == UniWebViewOrientation.LandScape) {
									
							return new UniWebViewEdgeInsets (0, (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a), (int)(UniWebViewHelper.screenHeight-65*a), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a));
								} else {
								return new UniWebViewEdgeInsets (0, (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a), (int)(UniWebViewHelper.screenHeight-65*a), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a));
								}		
						} else {
								return new UniWebViewEdgeInsets (0, (int)SolvorixAdObject.TopAdPosLeft, (int)(UniWebViewHelper.screenHeight-65*a), (int)(UniWebViewHelper.screenWidth - (SolvorixAdObject.TopAdPosLeft+340*a)));
								
						}
			
				} else {
						if (!SolvorixAdObject.BottomisCustom) {
								if (orientation == UniWebViewOrientation.LandScape) {
								return new UniWebViewEdgeInsets ((int)(UniWebViewHelper.screenHeight-65*a), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a), 0, (int)(UniWebViewHelper.screenWidth * 0.5 -170 * a));
								} else {
								return new UniWebViewEdgeInsets ((int)(UniWebViewHelper.screenHeight-65*a), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a), 0, (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * a));
								}
		
						} else {
								return new UniWebViewEdgeInsets ((int)(UniWebViewHelper.screenHeight-65*a), (int)SolvorixAdObject.BottomAdPosLeft, 0, (int)(UniWebViewHelper.screenWidth - (SolvorixAdObject.BottomAdPosLeft+340*a)));

						}
						
				}
		}

		private void OnReceivedMessage (UniWebView webView, UniWebViewMessage message)
		{
				Application.OpenURL (message.rawMessage);
		}
		
		private void OnLoadComplete (UniWebView webView, bool success, string errorMessage)
		{
				if (success) {

						if (isTop) {
								if (!SolvorixAdObject.EnableTopAds) {
										_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
										shudshow = false;
								} else {
										_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
										shudshow=true;
								}

						} else {
								if (!SolvorixAdObject.EnableBottomAds) {
										_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
										shudshow = false;
								} else {
										_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
										shudshow=true;
								}
						}
						
				} 
				RunOnce=true;
		}
		
			
		void updateTime()
		{
				if (RunOnce) {
						CountDown = CountDown - Time.deltaTime;
						if (CountDown < 0 && SolvorixAdObject.DestroyTopBottomNow) {
				                _webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
								Destroy (_webView);
								_webView = null;
								Destroy (gameObject);
								if (isTop) {
										LogScript.log3 = "Destroyed";
										LogScript.log4 = "Destroyed";
								} else {
										LogScript.log5 = "Destroyed";
										LogScript.log6 = "Destroyed";
								}
					            LogScript.log10 = "Destroyed";
						}
				}
		}
}
