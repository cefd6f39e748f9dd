using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using LuaFramework;

public class ServerControl : MonoBehaviour
{
	/// <summary>
	/// Overwritten by each Awake, so it refers to the most recently woken instance.
	/// </summary>
	public static ServerControl m_pIns = null;
	string url = "https://control.example/1.0/1.0.0/getcontrol_prd.php";
	float waitTime = 20;
	float yieldWait = 0.5f;
	string dataString = string.Empty;

	string channelId;

	public ServerInfo m_ServerInfo;

	private void Awake()
	{
		m_pIns = this;
		NativeAndroid.SendEventToNative("loginStatis", SystemInfo.deviceUniqueIdentifier);
		// Must be set here because Start, which runs after Awake, puts it into the request URL.
		channelId = NativeAndroid.SendEventToNative("getChannelId", string.Empty);
	}

    void Start()
    {
        RequestServer(new UrlInfo("20200708", "PRD", "1.0.0", channelId, "android"));
    }

    /// <summary>
    /// 判断当前网络是否可用
    /// </summary>
    public bool checkNetwork()
    {
        bool checkStatus = true;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            checkStatus = false;
        }
        return checkStatus;
    }

    /// <summary>
    /// 请求服务器
    /// </summary>
    public IEnumerator RequestServer(string _url)
    {
        // A reachable network only adds a one-frame wait; the request is made either way.
        if (checkNetwork() == true)
        {
            yield return 0;
        }

        WWW wwwPost = new WWW(_url);
        yield return wwwPost;
        // Failure or an error clears dataString and leaves m_ServerInfo as it was.
        if (!wwwPost.isDone)
        {
			dataString = string.Empty;
        }
        else if (wwwPost.error != null)
        {
			dataString = string.Empty;
        }
        else
        {
			dataString = wwwPost.text;
			m_ServerInfo = new ServerInfo(dataString);
			dataString = string.Empty;
        }
        wwwPost.Dispose();
    }

    void RequestServer(UrlInfo urlInfo)
    {
        // For example, channel id c1 appends ?idg=...&env=PRD&version=1.0.0&ch=c1&plf=android to
        // url, with the values inserted as-is.
        string _url = string.Format(url + "?idg={0}&env={1}&version={2}&ch={3}&plf={4}",
            urlInfo.idg, urlInfo.env, urlInfo.version, urlInfo.ch, urlInfo.plf);
        StartCoroutine(RequestServer(_url));
    }
};

public struct UrlInfo
{
    public string idg;
    public string env;
    public string version;
    public string ch;
    public string plf;
    public UrlInfo(string _idg, string _env, string _version, string _ch ,string _plf)
    {
        idg = _idg;
        env = _env;
        version = _version;
        ch = _ch;
        plf = _plf;
    }
}
/// <summary>
/// The fields stay 0 when the input is null or its result isn't "0".
/// </summary>
public class ServerInfo
{
    public int RewardVideoProbability = 0;
    public int InterstitialProbability = 0;
    public int BannerProbability = 0;
    public ServerInfo(string jsonData)
    {
        if (jsonData == null)
        {
            return;
        }
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(jsonData);
        // Any result other than "0" returns before ADStrategy is touched, so ADStrategy keeps its
        // earlier values.
        if (jsonObj["result"].ToString() != "0")
        {
            return;
        }

        // int.Parse throws on non-integer text, which aborts the constructor before ADStrategy is
        // written.
        RewardVideoProbability = int.Parse(jsonObj["SwitchControl"]["RewardVideo"].ToString());
        InterstitialProbability = int.Parse(jsonObj["SwitchControl"]["Interstitial"].ToString());
        BannerProbability = int.Parse(jsonObj["SwitchControl"]["Banner"].ToString());
        ADStrategy.interstitialProNum = InterstitialProbability;
        ADStrategy.videoProNum = RewardVideoProbability;
        ADStrategy.BannerProNum = BannerProbability;
    }
};
