/*
 * Decides by percentage chance whether to request banner, interstitial and reward-video ads, and
 * sends the requests that pass through NativeAndroid.SendEventToNative as named events. The static
 * chance fields set each percentage, and static entry points serve callers such as BannerAdv and
 * InterstitialAdv. A reward video skipped in development mode or by a failed roll counts as
 * watched. A "success" result then opens a Lua UI panel.
 */
using UnityEngine;

using LuaFramework;
using LuaInterface;

public class ADStrategy : MonoBehaviour {
    /// <summary>
    /// Set by the latest Awake, and the static reward-video path dereferences it, so an ADStrategy
    /// must have awakened before that call.
    /// </summary>
    public static ADStrategy instance;
    int tapTimesMain = 0;
    int tapTimesPause = 0;
    public static int BannerProNum = 0;
    public static int interstitialProNum = 0;
    public static int videoProNum = 0;

    void Awake(){
        instance = this;
        DontDestroyOnLoad (gameObject);
    }

    /// <summary>
    /// The int overload of Random.Range excludes 100, giving 0 to 99, so a chance of 30 passes
    /// about 30 times in 100, 0 never passes and 100 always passes.
    /// </summary>
    static bool isEnabelInvoke(int _proNum){
        Debug.Log ("概率：" + _proNum);
        var _invokeRandom = UnityEngine.Random.Range (0, 100);
        return _invokeRandom < _proNum;
    }

    /// <summary>
    /// Returns true on every third call only, that is on calls 3, 6, 9 and so on.
    /// </summary>
    bool isEbableShowAdByTimesMian(){
        tapTimesMain++;
        if(tapTimesMain % 3 == 0){
            return true;
        }else{
            return false;
        }
    }

    bool isEbableShowAdByTimesPause(){
        tapTimesPause++;
        if(tapTimesPause % 3 == 0){
            return true;
        }else{
            return false;
        }
    }

    public static void Invoke_ShowBanner(){
        if (isEnabelInvoke (BannerProNum)) {
            Debug.LogError ("---------banner!! ");
            NativeAndroid.SendEventToNative ("banner", null);
        }
    }

    public static void Invoke_InterstitialAdv(){
        if (isEnabelInvoke (interstitialProNum)) {
            Debug.LogError ("---------interstitial!! ");
            NativeAndroid.SendEventToNative ("interstitial", null);
        }
    }

    public static void closeBannerAdv(){
        Debug.LogError ("---------closeBannerAdv!! ");
        NativeAndroid.SendEventToNative ("closeBanner", null);
    }

    public static void Invoke_ShowRewardVideoAdv(){
        if (AppConst.DevelopMode) {
            instance.VideoAdvPlayResult ("success");//测试模式直接完成任务
            return;
        }
        if (isEnabelInvoke (videoProNum)) {
            Debug.LogError ("---------rewardVideo!! ");
            NativeAndroid.SendEventToNative ("rewardVideo", "ADStrategy,VideoAdvPlayResult");
        } else {
            instance.VideoAdvPlayResult ("success");
        }
    }

    public void VideoAdvPlayResult(string result){
        switch (result) {
            //成功
            case "success":
                LuaManager luaMgr = LuaHelper.GetLuaManager ();
                LuaFunction func = luaMgr.GetFunction ("UIMain.UIParentCenterOpen");
                if (func != null) {
                    func.Call ();
                }
                break;
            default:
                break;
        }
    }
}
