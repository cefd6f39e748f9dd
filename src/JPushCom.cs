/*
 * Keeps one persistent GameObject that hosts the JPush binding and logs the notification and
 * message callbacks it receives. When a notification is opened, its JSON is parsed and the
 * "extras" table is turned into a path plus numbered string arguments, which go to the Lua
 * function HandleMessage in PushMessage. Init must run first, because Awake is what passes the
 * host object's name to JPushBinding.Init.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using JPush;

// 极光推送
public class JPushCom : MonoBehaviour
{
	public static JPushCom instance;

	// 初始化
	public static void Init()
	{
		// The null check means repeated Init calls reuse the first object.
		if (instance == null)
		{
			//   只用创建一次   
			GameObject gameObject = new GameObject("JPushObject");
			// The receiver survives scene loads, so callbacks still find it.
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			// AddComponent runs Awake at once, so the binding is set up before Init returns.
			instance = gameObject.AddComponent<JPushCom>();
		}
	}

	void Awake()
	{
		JPushBinding.SetDebug(true);
		JPushBinding.Init(gameObject.name);
	}

	void Start()
	{
	}

	void Update()
	{
	}

	//---------------------默认回调函数---------------------

	//收到推送消息
	public void OnReceiveNotification(string notification)
	{
		Debug.Log("OnReceiveNotification :" + notification);
	}

	//收到推送的自定义消息
	public void OnReceiveMessage(string msg)
	{
		Debug.Log("OnReceiveMessage :" + msg);
	}

	//点击推送消息
	public void OnOpenNotification(string notification)
	{
		Debug.Log("My OnOpenNotification :" + notification);
        Hashtable hashTable = MiniJsonExtensions.hashtableFromJson(notification);
        // If "extras" is missing or not a table, the cast gives null and OpenUI does nothing.
        OpenUI(hashTable["extras"] as Hashtable);
	}

	//设置标签集的应答
	public void OnJPushTagOperateResult(string result)
	{
	}

	//设置别名的应答
	public void OnJPushAliasOperateResult(string result)
	{
	}

    //-------------------------------------------------------------
    private void OpenUI(Hashtable hashTable)
    {
        if (hashTable == null) return;
        string path = hashTable["path"] as string;
        if (string.IsNullOrEmpty(path)) return;

        int count = 0;
        // A non-string value casts to null, leaving count at 0.
        string countStr = hashTable["count"] as string;
        if (!string.IsNullOrEmpty(countStr))
        {
            if (int.TryParse(countStr, out count))
            {
                Debug.Log("count num:" + count);
            }
            else
            {
                count = 0;
            }
        }
        Dictionary<string, string> data = new Dictionary<string, string>();
        // Keys run from "1" up to count minus one: count 3 sends keys "1" and "2", and count 0 or
        // 1 sends an empty dictionary.
        for (int i = 1; i < count; i++)
        {
            data.Add(i.ToString(), hashTable[i.ToString()] as string);
        }
        //回调lua方法
        LuaFramework.Util.CallMethod("PushMessage", "HandleMessage", path, data);
    }
}
