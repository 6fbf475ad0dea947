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
		private bool shouldShow;
		private bool lastEnableTopAds,lastEnableBottomAds;
		
		void Awake() {
				DontDestroyOnLoad(gameObject);
		}
		
		void Start ()
		{
				lastEnableTopAds=SolvorixAdObject.EnableTopAds;
				lastEnableBottomAds=SolvorixAdObject.EnableBottomAds;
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
									if (shouldShow) {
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
								if (lastEnableTopAds != SolvorixAdObject.EnableTopAds) {
										if (!SolvorixAdObject.EnableTopAds) {
												_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
												shouldShow = false;
										} else {
												_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
												shouldShow = true;
										}
				                        lastEnableTopAds=SolvorixAdObject.EnableTopAds;
								    }
						} else {
								if (lastEnableBottomAds != SolvorixAdObject.EnableBottomAds) {
										if (!SolvorixAdObject.EnableBottomAds) {
												_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
												shouldShow = false;
										} else {
										
												_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
												shouldShow = true;
										}
				                        lastEnableBottomAds=SolvorixAdObject.EnableBottomAds;
								    }
						}
				}
		}
		
		void Update ()
		{
				ResetPosFunc ();
				EnableDisableAd ();
				updateTime ();
				if(_webView != null && _webView.userAgent!=null && _webView.userAgent!=string.Empty && oncegetUserAgent)
				{
				   SolvorixAdObject.userAgentString=_webView.userAgent;	
				   oncegetUserAgent=false;
				}
				
		}
		
		private UniWebViewEdgeInsets InsetsForScreenOreitation (UniWebView webView, UniWebViewOrientation orientation)
		{
				float scale;
				float dpi = Screen.dpi;
				LogScript.log1 = string.Empty + dpi;
				if (dpi <= 161) {
						if (orientation == UniWebViewOrientation.LandScape) {
								if (Screen.height > 600 && Screen.width > 1000) {
										scale = 2;
								} else {
										scale = 1;
								}
						} else {
								if (Screen.height > 1000 && Screen.width > 600) {
										scale = 2;
								} else {
										scale = 1;
								}
						}
				} else if (dpi >= 162 && dpi < 180) {
						scale = 1;
				} else if (dpi >= 180 && dpi < 270) {
						scale = 1.5f;
				} else if (dpi >= 270 && dpi < 360) {
						scale = 2;
				} else if (dpi >= 360) {
						scale = 3;
				} else {
						scale = 0;
				}

				if (isTop) {
						if (!SolvorixAdObject.TopisCustom) {
								if (orientation == UniWebViewOrientation.LandScape) {
									
							return new UniWebViewEdgeInsets (0, (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale), (int)(UniWebViewHelper.screenHeight-65*scale), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale));
								} else {
								return new UniWebViewEdgeInsets (0, (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale), (int)(UniWebViewHelper.screenHeight-65*scale), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale));
								}		
						} else {
								return new UniWebViewEdgeInsets (0, (int)SolvorixAdObject.TopAdPosLeft, (int)(UniWebViewHelper.screenHeight-65*scale), (int)(UniWebViewHelper.screenWidth - (SolvorixAdObject.TopAdPosLeft+340*scale)));
								
						}
			
				} else {
						if (!SolvorixAdObject.BottomisCustom) {
								if (orientation == UniWebViewOrientation.LandScape) {
								return new UniWebViewEdgeInsets ((int)(UniWebViewHelper.screenHeight-65*scale), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale), 0, (int)(UniWebViewHelper.screenWidth * 0.5 -170 * scale));
								} else {
								return new UniWebViewEdgeInsets ((int)(UniWebViewHelper.screenHeight-65*scale), (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale), 0, (int)(UniWebViewHelper.screenWidth * 0.5 - 170 * scale));
								}
		
						} else {
								return new UniWebViewEdgeInsets ((int)(UniWebViewHelper.screenHeight-65*scale), (int)SolvorixAdObject.BottomAdPosLeft, 0, (int)(UniWebViewHelper.screenWidth - (SolvorixAdObject.BottomAdPosLeft+340*scale)));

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
										shouldShow = false;
								} else {
										_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
										shouldShow=true;
								}

						} else {
								if (!SolvorixAdObject.EnableBottomAds) {
										_webView.Hide (false, UniWebViewTransitionEdge.None, 0.4f);
										shouldShow = false;
								} else {
										_webView.Show (false, UniWebViewTransitionEdge.None, 0.4f);
										shouldShow=true;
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
