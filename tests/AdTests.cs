using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class AdTests : Play {
	static readonly int adServer = AdServer.Server.Start (0);

	// The ad kit as the player starts it, its ad host reached through a proxy on this port, as HTTP_PROXY does.
	static void Boot (int proxy = 0) {
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + (proxy == 0 ? adServer : proxy));
		Engine.Build (Player.Scenes.Boot);
	}

	static void RunUntil (Func<bool> done) {
		for (int i = 0; i < 500 && !done (); i++) {
			Engine.Step ();
			Thread.Sleep (10);
		}
		Assert.True (done ());
	}

	[Fact]
	public void AccessServerMakesBothBannersThenRemovesItself () {
		var printed = Printed (() => {
			Boot ();
			Get<AccessServer> ("AccessServer").CountDown = 1;
			RunUntil (() => Find ("BottomAd(Clone)") != null);
		});
		Assert.Contains ("AndroidHAdsReqv1.aspx?pid=0&imeiVal=" + SystemInfo.deviceUniqueIdentifier, printed);
		Assert.Contains ("top ad", Get<AdScript> ("TopAd(Clone)").url);
		Assert.Contains ("bottom ad", Get<AdScript> ("BottomAd(Clone)").url);
		Assert.Equal (("30", "30"), (AccessServer.TopCounter, AccessServer.BottomCounter));
		Engine.Run (1.1f);
		Assert.Null (Find ("AccessServer"));
		Assert.True (SolvorixAdObject.NewAdReady);
	}

	[Fact]
	public void OnePartAnswerServesBothBanners () {
		Boot (AdServer.Server.Start (0, path => "<a href=\"http://ads.example/one\">one</a>:::::http://ads.example/one:::::15"));
		RunUntil (() => Find ("BottomAd(Clone)") != null);
		Assert.Equal (Get<AdScript> ("TopAd(Clone)").url, Get<AdScript> ("BottomAd(Clone)").url);
		Assert.Equal ("15", AccessServer.BottomCounter);
	}

	[Fact]
	public void UnreachableServerMakesNoBannersAndTheFetchStillEnds () {
		var closed = new TcpListener (IPAddress.Loopback, 0);
		closed.Start ();
		var port = ((IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop ();
		AccessServer.TopCounter = "0";
		Boot (port);
		Get<AccessServer> ("AccessServer").CountDown = 0.5f;
		RunUntil (() => Find ("AccessServer") == null);
		Assert.Null (Find ("TopAd(Clone)"));
		Assert.Equal ("0", AccessServer.TopCounter);
	}

	[Fact]
	public void BannersFollowTheFlagsHandOnTheUserAgentOpenLinksAndGo () {
		Boot ();
		RunUntil (() => Find ("BottomAd(Clone)") != null);
		Engine.Run (0.05f);
		var top = Get<UniWebView> ("TopAd(Clone)");
		Assert.True (top.shown);
		Assert.Equal ("(0, 230, 415, 230)", top.insets.ToString ());
		Assert.Equal (top.userAgent, SolvorixAdObject.userAgentString);
		SolvorixAdObject.EnableTopAds = false;
		Engine.Step ();
		Assert.False (top.shown);
		Assert.True (Get<UniWebView> ("BottomAd(Clone)").shown);
		SolvorixAdObject.EnableTopAds = true;
		Engine.Step ();
		Assert.True (top.shown);
		var link = top.html.Split ('"')[1];
		Assert.Contains ("OpenURL " + link, Printed (() => top.Tap (link)));
		Screen.dpi = 300;
		Load ("Shop");
		Engine.Run (0.1f);
		Assert.Equal ("(0, 60, 350, 60)", top.insets.ToString ());
		Get<AdScript> ("TopAd(Clone)").CountDown = 0;
		Engine.Run (0.05f);
		Assert.Null (Find ("TopAd(Clone)"));
	}

	[Theory]
	[InlineData (true, 800, 480, 160, false, "(0, 230, 415, 230)")]
	[InlineData (true, 1280, 720, 160, false, "(0, 300, 590, 300)")]
	[InlineData (true, 480, 800, 160, false, "(0, 70, 735, 70)")]
	[InlineData (true, 720, 1280, 160, false, "(0, 20, 1150, 20)")]
	[InlineData (true, 800, 480, 170, false, "(0, 230, 415, 230)")]
	[InlineData (true, 800, 480, 200, false, "(0, 145, 382, 145)")]
	[InlineData (true, 800, 480, 400, false, "(0, -110, 285, -110)")]
	[InlineData (true, 800, 480, 160, true, "(0, 10, 415, 450)")]
	[InlineData (false, 800, 480, 160, false, "(415, 230, 0, 230)")]
	[InlineData (false, 800, 480, 160, true, "(415, 10, 0, 450)")]
	public void BannerInsetsFollowScreenDpiAndCustomPosition (bool isTop, int width, int height, float dpi, bool custom, string insets) {
		(Screen.width, Screen.height, Screen.dpi) = (width, height, dpi);
		SolvorixAdObject.TopisCustom = SolvorixAdObject.BottomisCustom = custom;
		SolvorixAdObject.TopAdPosLeft = SolvorixAdObject.BottomAdPosLeft = 10;
		var banner = new GameObject ("banner").AddComponent<AdScript> ();
		banner.isTop = isTop;
		Engine.Run (0.05f);
		Assert.Equal (insets, banner.GetComponent<UniWebView> ().insets.ToString ());
	}

	[Fact]
	public void FullPageAdShowsWithItsCrossAndATapOnTheCrossClosesIt () {
		Boot ();
		RunUntil (() => Find ("FullAd(Clone)") != null);
		Engine.Step ();
		var ad = Get<UniWebView> ("FullAd(Clone)");
		Assert.False (ad.shown);
		Assert.Contains ("full ad", ad.html);
		Get<DemoCallFull> ("DemoCallFull").Show ();
		Assert.True (ad.shown);
		Assert.NotNull (Find ("BackGround(Clone)"));
		Input.buttonDown = true;
		Input.mousePosition = Camera.allCameras[1].WorldToScreenPoint (Find ("Cross").transform.position);
		Engine.Run (0.05f);
		Assert.Null (Find ("FullAd(Clone)"));
		RunUntil (() => Find ("FullAd(Clone)") != null);
	}

	[Fact]
	public void LinkInTheFullPageAdOpensAndClosesItAndClickRequestsAnother () {
		Boot ();
		RunUntil (() => Find ("FullAd(Clone)") != null);
		Engine.Step ();
		var ad = Get<UniWebView> ("FullAd(Clone)");
		var link = ad.html.Split ('"')[1];
		Assert.Contains ("OpenURL " + link, Printed (() => ad.Tap (link)));
		Engine.Step ();
		Assert.Null (Find ("FullAd(Clone)"));
		RunUntil (() => Find ("FullpageAdRequest(Clone)") == null);
		Get<DemoCallFull> ("DemoCallFull").Click ();
		Engine.Step ();
		Assert.NotNull (Find ("FullpageAdRequest(Clone)"));
	}

	[Fact]
	public void MiscRequestsCallEachUrlThenGo () {
		var printed = Printed (() => {
			Boot ();
			RunUntil (() => Find ("MiscAdRequest") == null);
		});
		Assert.Contains ("misc.aspx?n=1", printed);
		Assert.Contains ("misc.aspx?n=2", printed);
	}

	[Fact]
	public void GetInfoHandsOnTheAdvertisingIdThenGoes () {
		SolvorixAdObject.GoogleAdId = null;
		Boot ();
		Engine.Run (0.05f);
		Assert.Equal (com.solvorix.googleadid.UserActivity.CallAdId (null), SolvorixAdObject.GoogleAdId);
		Assert.Null (Find ("GetInfo"));
	}

	[Fact]
	public void GpsManagerKeepsTheLocationCurrent () {
		Boot ();
		Engine.Step ();
		Assert.Equal (com.demo.shadow.LocationGoes.getGeos (), GPSManager.goes);
		Assert.NotEqual ("null", GPSManager.goes);
	}
}
