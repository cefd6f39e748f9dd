using UnityEngine;
using LitJson;
using LuaInterface;

/*
 * 原生发到 Unity 的事件
 * 对应 UnityPlayer.UnitySendMessage ("MyNativeEvent", "SendMessage", value);
 * MyNativeEvent.dll CString.dll 都是调用 UnityPlayer.UnitySendMessage
 */
public class MyNativeEvent {
	/// <summary>
	/// Holds one receiver; each call to Init replaces the previous one.
	/// </summary>
	static MyNativeCall nativeCall = null;
	public MyNativeEvent() {
	}
	public static void Init (MyNativeCall nCall) {
		nativeCall = nCall;
	}
	/* 异步回调
	 * jsStr 为传回的json格式字符串
	 */
	public static void SendMessage(string jsStr) {
		// Events that arrive before Init are logged and dropped.
		if (nativeCall != null) {
			nativeCall.NativeCallback (jsStr);
		} else {
			Debug.Log ("MyNativeEvent nativeCall null");
		}
	}
}
