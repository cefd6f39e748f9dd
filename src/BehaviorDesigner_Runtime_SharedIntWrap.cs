/*
 * Exposes SharedInt to Lua. Register declares the type as a class under SharedVariable<int> and
 * adds a New constructor and a __tostring metamethod. The constructor callback builds an instance
 * only when Lua passes no arguments.
 */
using System;
using LuaInterface;
using BehaviorDesigner.Runtime;

public class BehaviorDesigner_Runtime_SharedIntWrap
{
	private static LuaCSFunction Register_hotfix;
	private static LuaCSFunction _CreateBehaviorDesigner_Runtime_SharedInt_hotfix;

	public BehaviorDesigner_Runtime_SharedIntWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SharedInt), typeof(SharedVariable<int>), null);
		L.RegFunction("New", new LuaCSFunction(_CreateBehaviorDesigner_Runtime_SharedInt));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBehaviorDesigner_Runtime_SharedInt(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// New takes no parameters, so any argument raises a Lua error instead of being
			// ignored.
			if (num == 0)
			{
				SharedInt obj = new SharedInt();
				ToLua.PushObject(L, obj);
				// The Lua stack holds one value for the caller, which is the new object.
				result = 1;
			}
			else
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BehaviorDesigner.Runtime.SharedInt.New");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
