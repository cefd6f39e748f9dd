/*
 * Creates a single MyDebug object that survives scene loads. On its first frame it loads DbgConfig
 * and installs the error log handler. It opens the Lua debug panel when six or more fingers touch
 * the screen and channelId is CeShi. Startup creates nothing if a top-level MyDebug object already
 * exists.
 */
using UnityEngine;
using LuaFramework;

public class MyDebug : MonoBehaviour
{

    private ExceptionHandler handler;

    static public void Startup()
    {
        Transform root = MyUtil.FindTopTransform("MyDebug");
        if (root == null)
        {
            GameObject go = new GameObject("MyDebug");
            root = go.transform;
            root.gameObject.AddComponent<MyDebug>();
        }
    }


    private void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
        DbgConfig.Init();
        handler = new ExceptionHandler();
        handler.Init();
    }

    // Update is called once per frame
    void Update()
    {
        // mTouching latches once the panel opens, so a held touch opens it only once. It resets
        // only when every finger has lifted.
        if (mTouching == false && Input.touchCount >= 6 && System.String.Equals(Config.GetConfig("channelId", string.Empty), "CeShi"))
        {
            mTouching = true;
            LuaInterface.LuaFunction func = LuaHelper.GetLuaManager().GetFunction("UIMyDebug.Open");
            func.Call();
        } 
        else if (Input.touchCount == 0)
        {
            mTouching = false;
        }
    }

    void OnDestory()
    {
    }

    static bool mTouching = false;
}
