/*
 * Exposes SharedTransform to Lua. Register declares it as a class whose base is the SharedVariable
 * specialised for UnityEngine.Transform. It adds a New constructor and a __tostring metamethod,
 * and the constructor callback creates an instance only when called with no arguments.
 */
using System;
using LuaInterface;
using BehaviorDesigner.Runtime;

public class BehaviorDesigner_Runtime_SharedTransformWrap
{
	private static LuaCSFunction Register_hotfix;
	private static LuaCSFunction _CreateBehaviorDesigner_Runtime_SharedTransform_hotfix;

	public BehaviorDesigner_Runtime_SharedTransformWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SharedTransform), typeof(SharedVariable<UnityEngine.Transform>), null);
		L.RegFunction("New", new LuaCSFunction(_CreateBehaviorDesigner_Runtime_SharedTransform));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBehaviorDesigner_Runtime_SharedTransform(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The constructor has no overloads, so a call with arguments raises a Lua error.
			if (num == 0)
			{
				SharedTransform obj = new SharedTransform();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one result, the pushed SharedTransform, sits on the
				// stack.
				result = 1;
			}
			else
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BehaviorDesigner.Runtime.SharedTransform.New");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
