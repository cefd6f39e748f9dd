/*
 * Exposes TalkingDataScript to Lua through ToLua bindings. Register declares the class as a
 * LuaFramework.LuaBehaviour subtype and maps Lua names to the callbacks below. Each callback reads
 * its arguments from the Lua stack, pushes its result, and returns the number of values pushed.
 */
using System;
using LuaInterface;
using UnityEngine;

public class TalkingDataScriptWrap
{
	public static void Register(LuaState L)
	{
		// The RegFunction calls attach to the class opened here, so they must stay between
		// BeginClass and EndClass.
		L.BeginClass(typeof(TalkingDataScript), typeof(LuaFramework.LuaBehaviour), null);
		L.RegFunction("AddLuaComponent", new LuaCSFunction(TalkingDataScriptWrap.AddLuaComponent));
		L.RegFunction("__eq", new LuaCSFunction(TalkingDataScriptWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLuaComponent(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is picked by the type of argument 2, a table or a string. CheckObject
			// then raises an error if argument 1 is not a GameObject.
			if (num == 3 && TypeChecker.CheckTypes<LuaTable, LuaTable>(L, 2))
			{
				GameObject go = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				LuaTable table = ToLua.ToLuaTable(L, 2);
				LuaTable args = ToLua.ToLuaTable(L, 3);
				LuaTable o = TalkingDataScript.AddLuaComponent(go, table, args);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes<string, LuaTable>(L, 2))
			{
				GameObject go = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				string name = ToLua.ToString(L, 2);
				LuaTable args = ToLua.ToLuaTable(L, 3);
				LuaTable o = TalkingDataScript.AddLuaComponent(go, name, args);
				ToLua.Push(L, o);
				result = 1;
			}
			else
			{
				// Any other argument count or type combination raises a Lua error instead of
				// returning.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: TalkingDataScript.AddLuaComponent");
			}
			
		}
		catch (Exception e)
		{
			// Turns any C# exception into a Lua error so it does not cross the native boundary.
			result = LuaDLL.toluaL_exception(L, e);
		}
		
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded == operator, not reference equality.
			bool b = @object == object2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}
	
}
