/*
 * Exposes SharedString to Lua. Register declares it as a class under SharedVariable<string> with a
 * New constructor and a __tostring metamethod. The constructor callback only accepts an empty
 * argument list.
 */
using System;
using LuaInterface;
using BehaviorDesigner.Runtime;

public class BehaviorDesigner_Runtime_SharedStringWrap
{
	private static LuaCSFunction Register_hotfix;
	private static LuaCSFunction _CreateBehaviorDesigner_Runtime_SharedString_hotfix;

	public BehaviorDesigner_Runtime_SharedStringWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SharedString), typeof(SharedVariable<string>), null);
		L.RegFunction("New", new LuaCSFunction(_CreateBehaviorDesigner_Runtime_SharedString));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBehaviorDesigner_Runtime_SharedString(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Any argument count other than zero is answered with a Lua error naming the
			// constructor.
			if (num == 0)
			{
				SharedString obj = new SharedString();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BehaviorDesigner.Runtime.SharedString.New");
		}
		catch (Exception e)
		{
			// A managed exception thrown during construction is turned into a Lua error by
			// toluaL_exception.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
