/*
 * Exposes a static Lua library named "Config" through ToLua, binding two functions and three
 * read-only string variables to the C# Config class. Each callback reads its arguments from the
 * Lua stack, calls Config, pushes any result and returns how many values it pushed. Exceptions are
 * turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

public class ConfigWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Config");
		L.RegFunction("GetConfig", GetConfig);
		L.RegFunction("SetConfig", SetConfig);
		// A null setter leaves these variables readable but not assignable from Lua.
		L.RegVar("VersionBuild", get_VersionBuild, null);
		L.RegVar("ChannelId", get_ChannelId, null);
		L.RegVar("ResVer", get_ResVer, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConfig(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is picked by the type of the default value in the second argument, so
			// the result comes back as that same type.
			if (num == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				string configKey = ToLua.CheckString(L, 1);
				string defValue = ToLua.ToString(L, 2);
				string config = Config.GetConfig(configKey, defValue);
				LuaDLL.lua_pushstring(L, config);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				string configKey = ToLua.CheckString(L, 1);
				// The Lua number is read as a double and the cast truncates it, so 2.7 becomes 2.
				int defValue = (int)LuaDLL.lua_tonumber(L, 2);
				int config = Config.GetConfig(configKey, defValue);
				LuaDLL.lua_pushinteger(L, config);
				return 1;
			}
			// Any other argument count or default type raises a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Config.GetConfig");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string key = ToLua.CheckString(L, 1);
			string val = ToLua.CheckString(L, 2);
			Config.SetConfig(key, val);
			// Nothing is pushed, so zero results go back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VersionBuild(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Config.VersionBuild);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChannelId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Config.ChannelId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ResVer(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Config.ResVer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
