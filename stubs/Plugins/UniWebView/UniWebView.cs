// Stand-in of UniWebView (a native web view, not rebuilt here): nothing is shown.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void PageStartedDelegate(UniWebView webView, string url);
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, string message);
    public delegate bool ShouldCloseDelegate(UniWebView webView);
    public delegate void KeyCodeReceivedDelegate(UniWebView webView, int keyCode);
    public delegate void OrientationChangedDelegate(UniWebView webView, ScreenOrientation orientation);
    public delegate void OnWebContentProcessTerminatedDelegate(UniWebView webView);
}

/// <summary>The result of a native web view call.</summary>
public class UniWebViewNativeResultPayload
{
    public string identifier;
    public string resultCode;
    public string data;
}
