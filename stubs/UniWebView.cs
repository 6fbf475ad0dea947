// Stand-in for the UniWebView plug-in: a web view that keeps its HTML, reports it loaded, and is shown or hidden at
// the insets its owner gives. No renderer here: what it would show is kept for the host to print.
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour {
	public delegate UniWebViewEdgeInsets InsetsForScreenOreitationDelegate (UniWebView webView, UniWebViewOrientation orientation);
	public delegate void ReceivedMessageDelegate (UniWebView webView, UniWebViewMessage message);
	public delegate void LoadCompleteDelegate (UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedKeyCodeDelegate (UniWebView webView, int keyCode);

	public event InsetsForScreenOreitationDelegate InsetsForScreenOreitation;
	public event ReceivedMessageDelegate OnReceivedMessage;
	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedKeyCodeDelegate OnReceivedKeyCode;

	// The device's web view, as the browser plug-in reports it too.
	public const string defaultUserAgent = "Mozilla/5.0 (Linux; Android 10; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Mobile Safari/537.36";

	public bool backButtonEnable = true, bouncesEnable = true;
	public string userAgent => defaultUserAgent;
	// Host-only readouts: the page, whether it is shown, and where.
	public string html;
	public bool shown;
	public UniWebViewEdgeInsets insets;

	readonly List<string> schemes = new List<string> ();
	bool loading;

	public void AddUrlScheme (string scheme) { schemes.Add (scheme); }
	public void SetShowSpinnerWhenLoading (bool show) { }
	public void SetTransparentBackground (bool transparent) { }
	public void SetBackgroundColor (Color color) { }

	public void LoadHTMLString (string htmlString, string baseUrl) {
		html = htmlString;
		loading = true;
	}

	// The page loads in the frame after it was given.
	void Update () {
		if (!loading) return;
		loading = false;
		OnLoadComplete?.Invoke (this, true, null);
	}

	public void Stop () { loading = false; }

	public void Show (bool fade, UniWebViewTransitionEdge edge, float duration) {
		insets = InsetsForScreenOreitation?.Invoke (this, Screen.width > Screen.height ? UniWebViewOrientation.LandScape : UniWebViewOrientation.Portrait);
		shown = true;
	}

	public void Hide (bool fade, UniWebViewTransitionEdge edge, float duration) { shown = false; }

	// Host-only: a tap on a link of the page; a link whose scheme was added goes to OnReceivedMessage.
	public bool Tap (string url) {
		if (html == null || !html.Contains (url) || !schemes.Contains (url.Split (':')[0])) return false;
		OnReceivedMessage?.Invoke (this, new UniWebViewMessage (url));
		return true;
	}
}

public class UniWebViewEdgeInsets {
	public int top, left, bottom, right;

	public UniWebViewEdgeInsets (int aTop, int aLeft, int aBottom, int aRight) { top = aTop; left = aLeft; bottom = aBottom; right = aRight; }

	public override string ToString () => $"({top}, {left}, {bottom}, {right})";
}

public struct UniWebViewMessage {
	public string rawMessage;

	public UniWebViewMessage (string rawMessage) { this.rawMessage = rawMessage; }
}

public static class UniWebViewHelper {
	public static int screenWidth => Screen.width;
	public static int screenHeight => Screen.height;
}
