#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class LuaFramework_LuaHelperWrap
{
	public static void Register( LuaState L)
	{
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("GetPanelManager", GetPanelManager);
		L.RegFunction("GetResManager", GetResManager);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int GetPanelManager(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.PanelManager o = LuaFramework.LuaHelper.GetPanelManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int GetResManager(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.ResourceManager o = LuaFramework.LuaHelper.GetResManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
#endif
#endregion
