// Stand-in of UniWebView (a native web view, not rebuilt here): nothing is shown and no page is
// fetched or run. The view keeps the state the code sets (url, frame, colour, alpha, user agent,
// cookies) and calls animation-completion callbacks at once; page and script events never fire.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void PageStartedDelegate(UniWebView webView, string url);
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, string message);
    public delegate bool ShouldCloseDelegate(UniWebView webView);
    public delegate void KeyCodeReceivedDelegate(UniWebView webView, int keyCode);
    public delegate void OrientationChangedDelegate(UniWebView webView, int orientation);
    public delegate void OnWebContentProcessTerminatedDelegate(UniWebView webView);

#pragma warning disable CS0067 // nothing here raises a web page's events
    public event PageStartedDelegate OnPageStarted;
    public event PageFinishedDelegate OnPageFinished;
    public event PageErrorReceivedDelegate OnPageErrorReceived;
    public event MessageReceivedDelegate OnMessageReceived;
    public event ShouldCloseDelegate OnShouldClose;
    public event KeyCodeReceivedDelegate OnKeyCodeReceived;
    public event OrientationChangedDelegate OnOrientationChanged;
    public event OnWebContentProcessTerminatedDelegate OnWebContentProcessTerminated;
#pragma warning restore CS0067

    static readonly Dictionary<string, string> s_Cookies = new Dictionary<string, string>();
    string m_UserAgent = string.Empty;

    public Rect Frame { get; set; }
    public RectTransform ReferenceRectTransform { get; set; }
    public string Url { get; private set; }
    /// <summary>
    /// Both are false here whatever was loaded, while UniWebView reports whether the view's history
    /// has a page to go back or forward to.
    /// </summary>
    public bool CanGoBack { get { return false; } }
    public bool CanGoForward { get { return false; } }
    public Color BackgroundColor { get; set; } = Color.white;
    public float Alpha { get; set; } = 1f;

    public void UpdateFrame() { }
    public void Load(string url, bool skipEncoding = false) { Url = url; }
    public void LoadHTMLString(string htmlString, string baseUrl, bool skipEncoding = false) { Url = baseUrl; }
    public void Reload() { }
    public void Stop() { }
    public void GoBack() { }
    public void GoForward() { }
    public void SetOpenLinksInExternalBrowser(bool flag) { }

    public bool Show(bool fade = false, UniWebViewTransitionEdge edge = UniWebViewTransitionEdge.None, float duration = 0.4f, Action completionHandler = null)
    {
        if (completionHandler != null) completionHandler();
        return true;
    }

    public bool Hide(bool fade = false, UniWebViewTransitionEdge edge = UniWebViewTransitionEdge.None, float duration = 0.4f, Action completionHandler = null)
    {
        if (completionHandler != null) completionHandler();
        return true;
    }

    public bool AnimateTo(Rect frame, float duration, float delay = 0f, Action completionHandler = null)
    {
        Frame = frame;
        if (completionHandler != null) completionHandler();
        return true;
    }

    public void AddJavaScript(string jsString, Action<UniWebViewNativeResultPayload> completionHandler = null) { }
    /// <summary>
    /// Neither script call runs its script or calls completionHandler here, while UniWebView calls
    /// it with the script's result payload.
    /// </summary>
    public void EvaluateJavaScript(string jsString, Action<UniWebViewNativeResultPayload> completionHandler = null) { }
    public void AddUrlScheme(string scheme) { }
    public void RemoveUrlScheme(string scheme) { }
    public void AddSslExceptionDomain(string domain) { }
    public void RemoveSslExceptionDomain(string domain) { }
    public void SetHeaderField(string key, string value) { }
    public void SetUserAgent(string agent) { m_UserAgent = agent; }
    /// <summary>
    /// This gives string.Empty until SetUserAgent is called, while UniWebView gives the view's
    /// default user agent.
    /// </summary>
    public string GetUserAgent() { return m_UserAgent; }
    public static void SetAllowAutoPlay(bool flag) { }
    public static void SetAllowInlinePlay(bool flag) { }
    public static void SetJavaScriptEnabled(bool enabled) { }
    public static void SetAllowJavaScriptOpenWindow(bool flag) { }
    public void CleanCache() { }
    public static void ClearCookies() { s_Cookies.Clear(); }
    /// <summary>
    /// One string is kept per exact url, so a second SetCookie for the same url replaces the first,
    /// and its keys are lost to GetCookie. UniWebView's cookie store keeps cookies of different
    /// names side by side.
    /// </summary>
    public static void SetCookie(string url, string cookie, bool skipEncoding = false) { s_Cookies[url] = cookie; }

    public static string GetCookie(string url, string key, bool skipEncoding = false)
    {
        string cookie;
        if (!s_Cookies.TryGetValue(url, out cookie)) return string.Empty;
        foreach (string part in cookie.Split(';'))
        {
            string[] kv = part.Split(new[] { '=' }, 2);
            if (kv.Length == 2 && kv[0].Trim() == key) return kv[1].Trim();
        }
        return string.Empty;
    }

    public static void ClearHttpAuthUsernamePassword(string host, string realm) { }
    public void SetShowSpinnerWhileLoading(bool flag) { }
    public void SetSpinnerText(string text) { }
    public void SetHorizontalScrollBarEnabled(bool enabled) { }
    public void SetVerticalScrollBarEnabled(bool enabled) { }
    public void SetBouncesEnabled(bool enabled) { }
    public void SetZoomEnabled(bool enabled) { }
    public void AddPermissionTrustDomain(string domain) { }
    public void RemovePermissionTrustDomain(string domain) { }
    public void SetBackButtonEnabled(bool enabled) { }
    public void SetUseWideViewPort(bool flag) { }
    public void SetLoadWithOverviewMode(bool flag) { }
    public void SetImmersiveModeEnabled(bool enabled) { }
    public void SetShowToolbar(bool show, bool animated = false, bool onTop = true, bool adjustInset = false) { }
    public void SetToolbarDoneButtonText(string text) { }
    public static void SetWebContentsDebuggingEnabled(bool enabled) { }
    public void SetWindowUserResizeEnabled(bool enabled) { }
    public void GetHTMLContent(Action<string> handler) { }
    public void SetAllowFileAccessFromFileURLs(bool flag) { }
    public void Print() { }
}

/// <summary>The result of a native web view call.</summary>
public class UniWebViewNativeResultPayload
{
    public string identifier;
    public string data;
}
