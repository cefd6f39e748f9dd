#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class UpdateViewWrap
{
	public static void Register( LuaState L)
	{
		L.BeginClass(typeof( UpdateView), typeof(LuaFramework.View)); 
		L.RegFunction("UpdateEnd", UpdateEnd);
		L.RegFunction("DeleteDirectory", DeleteDirectory);
		L.RegFunction("CreateDirectory", CreateDirectory);
		L.RegFunction("CreateDirForFilePath", CreateDirForFilePath);
		L.RegFunction("CheckBackupFile", CheckBackupFile);
		L.RegFunction("CopyFileByDir", CopyFileByDir);
		L.RegFunction("WriteAllBytes", WriteAllBytes);
		L.RegFunction("ReadAllText", ReadAllText);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("UpdateFile", get_UpdateFile, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int UpdateEnd(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			obj.UpdateEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int DeleteDirectory(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			obj.DeleteDirectory(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int CreateDirectory(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			obj.CreateDirectory(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int CreateDirForFilePath(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			obj.CreateDirForFilePath(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int CheckBackupFile(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			obj.CheckBackupFile(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int CopyFileByDir(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			 string arg1 = ToLua.CheckString(L, 3);
			bool o = obj.CopyFileByDir(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int WriteAllBytes(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			 byte[] arg1 = (byte[])ToLua.CheckObject<byte[]>(L, 3);
			obj.WriteAllBytes(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int ReadAllText(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 UpdateView obj = (UpdateView)ToLua.CheckObject<UpdateView>(L, 1);
			 string arg0 = ToLua.CheckString(L, 2);
			string o = obj.ReadAllText(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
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
	static int get_UpdateFile(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, UpdateView.UpdateFile);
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
