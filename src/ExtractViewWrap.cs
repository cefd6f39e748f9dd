#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class ExtractViewWrap
{
	public static void Register( LuaState L)
	{
		L.BeginClass(typeof( ExtractView), typeof(LuaFramework.View)); 
		L.RegFunction("StartExtract", StartExtract);
		L.RegFunction("SetExtractResult", SetExtractResult);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("ExtractFile", get_ExtractFile, null);
		L.RegVar("BundlePath", get_BundlePath, null);
		L.RegVar("LuaName", get_LuaName, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int StartExtract(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);

			 ExtractView obj = (ExtractView)ToLua.CheckObject<ExtractView>(L, 1);
			obj.StartExtract();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int SetExtractResult(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 ExtractView obj = (ExtractView)ToLua.CheckObject<ExtractView>(L, 1);
			 System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetExtractResult(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj1==obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int get_ExtractFile(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, ExtractView.ExtractFile);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int get_BundlePath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, ExtractView.BundlePath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int get_LuaName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, ExtractView.LuaName);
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
