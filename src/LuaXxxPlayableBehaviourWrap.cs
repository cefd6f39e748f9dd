/*
 * Exposes LuaXxxPlayableBehaviour to Lua through LuaInterface. Register declares the class as
 * deriving from LuaPlayableBehaviour and binds a constructor, string conversion and an xxxData
 * property to static callbacks. Each callback reads its arguments from the Lua stack, returns how
 * many values it pushed, and turns any C# exception into a Lua error.
 */
using System;
using LuaInterface;

public class LuaXxxPlayableBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaXxxPlayableBehaviour), typeof(LuaPlayableBehaviour));
		L.RegFunction("New", new LuaCSFunction(_CreateLuaXxxPlayableBehaviour));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("xxxData", new LuaCSFunction(get_xxxData), new LuaCSFunction(set_xxxData));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaXxxPlayableBehaviour(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// New accepts no arguments, so any nonzero argument count raises a Lua error.
			if (num == 0)
			{
				LuaXxxPlayableBehaviour luaXxxPlayableBehaviour = new LuaXxxPlayableBehaviour();
				ToLua.PushObject(L, luaXxxPlayableBehaviour);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaXxxPlayableBehaviour.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_xxxData(IntPtr L)
	{
		// Declared before the try so the catch can pass whatever was read to the error report.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaXxxPlayableBehaviour luaXxxPlayableBehaviour = (LuaXxxPlayableBehaviour)obj;
			LuaKVData luaKVData = luaXxxPlayableBehaviour.xxxData;
			ToLua.Push(L, luaKVData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index xxxData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_xxxData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaXxxPlayableBehaviour luaXxxPlayableBehaviour = (LuaXxxPlayableBehaviour)obj;
			LuaKVData data = (LuaKVData)ToLua.CheckObject<LuaKVData>(L, 2);
			luaXxxPlayableBehaviour.xxxData = data;
			// The setter pushes nothing back, so it reports zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index xxxData on a nil value");
		}
		return result;
	}
}
