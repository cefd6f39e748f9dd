/*
 * Bridges Lua scripts to native platform code: a Lua-backed component sends JSON events through
 * NativeAndroid and passes native replies back into a Lua function. Synchronous sends return the
 * native JSON reply directly. Asynchronous sends first add this object's scene path and the name
 * NativeCallback to the JSON, so the reply can be routed back to this component. The Lua callback
 * is looked up by name in Awake and released in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using LuaInterface;
using LuaFramework;

/*
 * Unity调用Native接口
 */
public class MyNativeCall : LuaBehaviour {

	/// <summary>
	/// Looked up once in Awake from luaCbFunName; while it is null, replies are only logged.
	/// </summary>
	private LuaFunction _luaCallback = null;
	public string luaCbFunName = string.Empty;

	/// <summary>
	/// Both overloads attach a MyNativeCall through LuaBehaviour and return the resulting Lua
	/// table; they differ only in whether the Lua class is given by name or by its table.
	/// </summary>
	public static LuaTable AddLuaComponent(GameObject gmObj, string luaClsName, LuaTable paramTb) {
		return LuaBehaviour._AddLuaComponent (gmObj, typeof(MyNativeCall), luaClsName, paramTb);
	}
	public static LuaTable AddLuaComponent(GameObject gmObj, LuaTable luaClsTable, LuaTable paramTb) {
		return LuaBehaviour._AddLuaComponent (gmObj, typeof(MyNativeCall), luaClsTable, paramTb);
	}

	void Awake () {
		base.Awake ();
		// Runs after base.Awake. A missing function is only logged, and every later reply then
		// takes the null branch of NativeCallback.
		_luaCallback = _luaClsInst.GetLuaFunction (luaCbFunName);
		if (_luaCallback == null) {
			Debug.Log (this.name + " " + luaCbFunName + " null");
		}
	}

	void OnDestroy () {
		if (_luaCallback != null) {
			// The Lua reference is released before the base teardown, and nulling it sends a later
			// NativeCallback to the logging branch.
			_luaCallback.Dispose ();
			_luaCallback = null;
		}
		base.OnDestroy ();
	}
		
	/* 同步调用 SendSynEventToNative
	 * eventData 为 json 格式的字符串
	 * 返回值也是 json 格式的字符串
	 */
	public static string SendSynEventToNative(string eventId, string eventData) {
		// An empty payload is sent as an empty JSON object.
		if (eventData.Length == 0) {
			eventData = "{}";
		}
		return _SendEventToNative (eventId, eventData);
	}

	/* The callBack method for SendAsynEventToNative
	 * 不写注解再 AOT 编译会报错
	 */
	[NoToLua]
	public void NativeCallback (string data) {
		Debug.Log (string.Format("c# NativeCallback {0}", data));
		if (_luaCallback != null) {
			// The Lua instance is passed as the first argument, followed by the raw JSON reply.
			_luaCallback.Call<LuaTable, string>(_luaClsInst, data);
		} else {
			Debug.Log ("c# _luaCallback null");
		}
	}

	/* 异步调用 SendAsynEventToNative
	 * eventData 为 json 格式的字符串
	 * 返回值也是 json 格式的字符串
	 */
	public string SendAsynEventToNative(string eventId, string eventData) {
		if (eventData.Length == 0) {
			eventData = "{}";
		}
		// The payload must be a flat JSON object with string values, because it is parsed into a
		// string dictionary; for example {"a":"1"} becomes
		// {"a":"1","nodePath":...,"funName":"NativeCallback"}, and existing keys with those names
		// are overwritten.
		Dictionary<string, string> opts = JsonMapper.ToObject<Dictionary<string, string>>(eventData);
		// The platform callback uses this path with MyUtil.FindTransform to find this object
		// again, then calls SendMessage with funName on it.
		string nodePath = MyUtil.GetNodePath (this.gameObject.transform);
		opts ["nodePath"] = nodePath;
		opts ["funName"] = "NativeCallback";
		eventData = JsonMapper.ToJson (opts);
		Debug.Log (eventData);
		return _SendEventToNative (eventId, eventData);
	}

	private static string _SendEventToNative(string eventId, string eventData) {
		return NativeAndroid.SendEventToNative (eventId, eventData);
	}
}
