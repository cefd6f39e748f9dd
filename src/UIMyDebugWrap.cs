#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class UIMyDebugWrap
{
	public static void Register( LuaState L)
	{
		L.BeginClass(typeof( UIMyDebug), typeof(UnityEngine.MonoBehaviour)); 
		L.RegFunction("OpenUI", OpenUI);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int OpenUI(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UIMyDebug.OpenUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
#endif
#endregion
