using System;
using System.Runtime.InteropServices;
using UnityEngine;

/*
 * 和 Windows 原生交互, CString.dll 和 MyNative.dll
 * 单例
 */
static class NativeWindows {

	static bool init = false;

	/* 返回为异步回调 SetCbFun 
	 */
	delegate void CallBackFunction (IntPtr nodeName, IntPtr funName, IntPtr jsStr);
	// Held for the process, as the native library keeps calling it.
	static CallBackFunction cbFun = CbFunAsyn;
	static void CbFunAsyn (IntPtr nodePath, IntPtr funName, IntPtr jsStr) {
		string nodePathStr = Marshal.PtrToStringAnsi (nodePath);
		string funNameStr = Marshal.PtrToStringAnsi (funName);
		string buf = Marshal.PtrToStringAnsi (jsStr);
		// Empty path and name mean a global event for MyNativeEvent; otherwise the reply goes to
		// the method on the named node.
		if (nodePathStr.Length == 0 && funNameStr.Length == 0) {
			MyNativeEvent.SendMessage (buf);
		} else {
			Transform nodeTransform = MyUtil.FindTransform (nodePathStr);
			if (nodeTransform != null) {
				nodeTransform.SendMessage (funNameStr, buf);
			}
		}
	}
	[DllImport("MyNative", CallingConvention = CallingConvention.Cdecl)]
	static extern void SetCbFun(CallBackFunction cbFun);

	/* 返回为同步调用 SendEventToNative
	 */
	[DllImport("MyNative", CallingConvention = CallingConvention.Cdecl)]
	static extern IntPtr SendEventToNative(string eventId, string eventData);

	/* Unity调用原生 SendEventToNative
	 * eventData 是 json 格式的字符串
	 */
	public static string SendEventToNative02(string eventId, string eventData) {
		// The async callback is registered with the native library once, before the first
		// synchronous call.
		if (!init) {
			SetCbFun (cbFun);
			init = true;
		}
		IntPtr jsStr = SendEventToNative (eventId, eventData);
		// The native library returns an ANSI string pointer; it is copied into a managed string
		// here.
		return Marshal.PtrToStringAnsi (jsStr);
	}
}
