/*
 * Binds the generic SharedVariable<string> to Lua under the name SharedVariable_string, with
 * SharedVariable as its base. It exposes InitializePropertyMapping, GetValue, SetValue, ToString
 * and a Value property. Every method callback checks the argument count and the instance type
 * first. It then calls the managed member and returns the number of values it left on the Lua
 * stack. Exceptions become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;
using BehaviorDesigner.Runtime;

public class BehaviorDesigner_Runtime_SharedVariable_stringWrap
{
	private static LuaCSFunction Register_hotfix;
	private static LuaCSFunction InitializePropertyMapping_hotfix;
	private static LuaCSFunction GetValue_hotfix;
	private static LuaCSFunction SetValue_hotfix;
	private static LuaCSFunction ToString_hotfix;
	private static LuaCSFunction get_Value_hotfix;
	private static LuaCSFunction set_Value_hotfix;

	public BehaviorDesigner_Runtime_SharedVariable_stringWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// An explicit Lua name is given here in place of the generic type's own name.
		L.BeginClass(typeof(SharedVariable<string>), typeof(SharedVariable), "SharedVariable_string");
		L.RegFunction("InitializePropertyMapping", new LuaCSFunction(InitializePropertyMapping));
		L.RegFunction("GetValue", new LuaCSFunction(GetValue));
		L.RegFunction("SetValue", new LuaCSFunction(SetValue));
		L.RegFunction("ToString", new LuaCSFunction(ToString));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Lua field reads and writes of Value are routed to the two accessor callbacks below.
		L.RegVar("Value", new LuaCSFunction(get_Value), new LuaCSFunction(set_Value));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitializePropertyMapping(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required, the instance followed by a BehaviorSource, and
			// each is checked for type.
			ToLua.CheckArgsCount(L, 2);
			SharedVariable<string> obj = (SharedVariable<string>)ToLua.CheckObject<SharedVariable<string>>(L, 1);
			BehaviorSource arg0 = (BehaviorSource)ToLua.CheckObject<BehaviorSource>(L, 2);
			obj.InitializePropertyMapping(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SharedVariable<string> obj = (SharedVariable<string>)ToLua.CheckObject<SharedVariable<string>>(L, 1);
			// The result comes back as an object, so Push decides the Lua type at run time; for a
			// string this gives a Lua string.
			object o = obj.GetValue();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SharedVariable<string> obj = (SharedVariable<string>)ToLua.CheckObject<SharedVariable<string>>(L, 1);
			// Any Lua value is accepted here unchecked, unlike set_Value, which requires a string.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.SetValue(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SharedVariable<string> obj = (SharedVariable<string>)ToLua.CheckObject<SharedVariable<string>>(L, 1);
			string str = obj.ToString();
			// The managed ToString result is pushed as a Lua string and counted as the single
			// return value.
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Value(IntPtr L)
	{
		object o = null;
		try
		{
			// The instance is fetched without a type check. A non-SharedVariable<string> target
			// fails at the cast, and a nil target fails at the Value access.
			o = ToLua.ToObject(L, 1);
			SharedVariable<string> sharedVariable = (SharedVariable<string>)o;
			string value = sharedVariable.Value;
			// The string is pushed directly, instead of through the generic Push used by GetValue.
			LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Value(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SharedVariable<string> sharedVariable = (SharedVariable<string>)o;
			// CheckString validates the second argument as a string before the assignment.
			// SetValue, by contrast, passes any value through ToVarObject.
			string value = ToLua.CheckString(L, 2);
			sharedVariable.Value = value;
			return 0;
		}
		catch (Exception e)
		{
			// The target and a nil-index message are handed to toluaL_exception. o is still null
			// if the lookup itself failed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}
}
