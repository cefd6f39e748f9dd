using UnityEngine;

/// <summary>
/// Starts the third-party SDK objects before the app facade: push, ads and the server switch.
/// </summary>
public static class ThridSdkEx
{
    public static void Startup()
    {
        JPushCom.Init();
        if (ADStrategy.instance == null)
        {
            new GameObject("ADStrategy").AddComponent<ADStrategy>();
        }
        if (ServerControl.m_pIns == null)
        {
            new GameObject("ServerControl").AddComponent<ServerControl>();
        }
    }
}
