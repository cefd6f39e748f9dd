/*
 * Sends events to iOS native code linked into the app and routes its callbacks into the scene.
 * Each send passes SetReturn as a callback, and the method returns whatever SetReturn stored in
 * jsStr during the native call, or "{}" if SetReturn was not called. The asynchronous callback is
 * registered on the first send and routes replies by node path and function name.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using LuaInterface;

/*
 * 和IOS原生交互
 * 单例
 */
static class NativeIos {

	static bool init = false;
	static string jsStr;
	delegate void CallBackFunctionForAsyn (string nodePath, string funName, string jsStr);
	delegate void CallBackFunction (string jsStr);

	[MonoPInvokeCallback(typeof(CallBackFunctionForAsyn))]
	static void CbFunAsyn (string nodePath, string funName, string jsStr) {
		if (nodePath.Length == 0 && funName.Length == 0) {
			MyNativeEvent.SendMessage (jsStr);
		} else {
			Transform nodeTransform = MyUtil.FindTransform (nodePath);
			if (nodeTransform != null) {
				nodeTransform.SendMessage (funName, jsStr);
			}
		}
	}

	/* 返回为同步调用 SendEventToNative
	 */
	[MonoPInvokeCallback(typeof(CallBackFunction))]
	static void SetReturn (string str) {
		jsStr = str;
	}
	[DllImport("__Internal", EntryPoint = "SetCbFunForAsyn")]
	static extern void SetCbFunForAsyn(CallBackFunctionForAsyn cbFun);
	[DllImport("__Internal", EntryPoint = "SendEventToNative")]
	static extern void SendEventToNative(string eventId, string eventData, CallBackFunction cbFun);

	public static string SendEventToNative(string eventId, string eventData) {
		if (!init) {
			//调用时候才创建
			SetCbFunForAsyn (CbFunAsyn);
			init = true;
		}
		// Reset before each call, so a reply from an earlier event is never returned in place of a
		// missing one.
		jsStr = "{}";
		SendEventToNative (eventId, eventData, SetReturn);
		return jsStr;
	}
}
