/*
 * Awake calls Init, which starts ThridSdkEx, then MyDebug, then AppFacade, in that order.
 */
using UnityEngine;
using LuaFramework;

public class Main : MonoBehaviour
{
    void Awake()
    {
        Init();
    }

    public void Init()
    {
        ThridSdkEx.Startup();
        MyDebug.Startup();
        AppFacade.Instance.StartUp();
    }
    protected void OnEnable()
    {

    }
    protected void OnDisable()
    {
    }
}
