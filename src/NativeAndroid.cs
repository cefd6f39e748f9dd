/*
 * Sends events to Android Java code and routes native callbacks back into the scene. Each send
 * calls the static SendEventToNative method of a Java class and returns its string reply, or "{}"
 * if the class cannot be loaded. The first send after the class loads also registers CbFunAsyn
 * with the tolua library. CbFunAsyn later delivers asynchronous replies to MyNativeEvent or to a
 * named scene object.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

/*
 * 和安卓原生交互
 * 单例
 */
static class NativeAndroid {

	static bool init = false;
	static AndroidJavaClass eventClass;

	/* 返回为异步回调 SetCbFun 
	 */
	delegate void CallBackFunction (IntPtr nodeName, IntPtr funName, IntPtr jsStr);
	// Held for the process, as the native library keeps calling it.
	static CallBackFunction cbFun = CbFunAsyn;
	[AOT.MonoPInvokeCallback(typeof(CallBackFunction))]
	static void CbFunAsyn (IntPtr nodePath, IntPtr funName, IntPtr jsStr) {
		string nodePathStr = Marshal.PtrToStringAnsi (nodePath);
		string funNameStr = Marshal.PtrToStringAnsi (funName);
		string buf = Marshal.PtrToStringAnsi (jsStr);
		// When both strings are empty, the reply goes to MyNativeEvent; if only one is empty, the
		// path lookup below is used.
		if (nodePathStr.Length == 0 && funNameStr.Length == 0) {
			MyNativeEvent.SendMessage (buf);
		} else {
			Transform nodeTransform = MyUtil.FindTransform (nodePathStr);
			// A path that matches no object drops the reply without logging.
			if (nodeTransform != null) {
				nodeTransform.SendMessage (funNameStr, buf);
			}
		}
	}
	[DllImport("tolua", CallingConvention = CallingConvention.Cdecl)]
	static extern void SetCbFun(CallBackFunction cbFun);

	public static string SendEventToNative(string eventId, string eventData) {
		string retrnVal = "{}";
		// The Java class is loaded lazily and retried on each call until it succeeds; each failure
		// is logged, and that call returns "{}".
		if (eventClass == null) {
			try {
				eventClass = new AndroidJavaClass("com.mynative.call.Event");
			} catch(Exception e) {
				Debug.Log ("SendEventToNative Exception: " + e.ToString());
			}
		}
		if (eventClass != null) {
			// The async callback is registered with the native library once, before the first call.
			if (!init) {
				SetCbFun (cbFun);
				init = true;
			}
			retrnVal = eventClass.CallStatic<string>("SendEventToNative", eventId, eventData);
		}
		return retrnVal;
	}
}
