using System;
using LuaInterface;

/// <summary>
/// Exposes LuaKVData to Lua, so a script-side playable can read the key/value data of its clip.
/// </summary>
public class LuaKVDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaKVData), typeof(UnityEngine.ScriptableObject));
		L.RegFunction("GetValue", new LuaCSFunction(GetValue));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaKVData luaKVData = (LuaKVData)ToLua.CheckObject<LuaKVData>(L, 1);
			string key = ToLua.CheckString(L, 2);
			string def = ToLua.CheckString(L, 3);
			string value = luaKVData.GetValue(key, def);
			LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
