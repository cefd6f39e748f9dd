#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class LuaFramework_AppConstWrap
{
	public static void Register( LuaState L)
	{
		L.BeginStaticLibs("AppConst");
		L.RegVar("PersistentDataPath", get_PersistentDataPath, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int get_PersistentDataPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.AppConst.PersistentDataPath);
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
