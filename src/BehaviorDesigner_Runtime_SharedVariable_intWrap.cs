/*
 * Binds the generic SharedVariable<int> to Lua under the name SharedVariable_int, with
 * SharedVariable as its base. It exposes InitializePropertyMapping, GetValue, SetValue, ToString
 * and a Value property. Each callback reads its arguments from the Lua stack, with the instance at
 * index 1. It then calls the managed member, pushes any result and returns how many values it
 * pushed. A managed exception is caught and handed to toluaL_exception, which raises it as a Lua
 * error.
 */
using System;
using LuaInterface;
using BehaviorDesigner.Runtime;

public class BehaviorDesigner_Runtime_SharedVariable_intWrap
{
	private static LuaCSFunction Register_hotfix;
	private static LuaCSFunction InitializePropertyMapping_hotfix;
	private static LuaCSFunction GetValue_hotfix;
	private static LuaCSFunction SetValue_hotfix;
	private static LuaCSFunction ToString_hotfix;
	private static LuaCSFunction get_Value_hotfix;
	private static LuaCSFunction set_Value_hotfix;

	public BehaviorDesigner_Runtime_SharedVariable_intWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// An explicit Lua name is given here in place of the generic type's own name.
		L.BeginClass(typeof(SharedVariable<int>), typeof(SharedVariable), "SharedVariable_int");
		L.RegFunction("InitializePropertyMapping", new LuaCSFunction(InitializePropertyMapping));
		L.RegFunction("GetValue", new LuaCSFunction(GetValue));
		L.RegFunction("SetValue", new LuaCSFunction(SetValue));
		L.RegFunction("ToString", new LuaCSFunction(ToString));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Value is registered as a variable, not a function, so Lua reads go to get_Value and
		// assignments go to set_Value.
		L.RegVar("Value", new LuaCSFunction(get_Value), new LuaCSFunction(set_Value));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitializePropertyMapping(IntPtr L)
	{
		int result;
		try
		{
			// The call expects exactly two stack slots: the instance and the BehaviorSource.
			ToLua.CheckArgsCount(L, 2);
			SharedVariable<int> obj = (SharedVariable<int>)ToLua.CheckObject<SharedVariable<int>>(L, 1);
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
			SharedVariable<int> obj = (SharedVariable<int>)ToLua.CheckObject<SharedVariable<int>>(L, 1);
			// GetValue returns the int boxed as an object, and Push picks the Lua representation
			// from its runtime type.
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
			SharedVariable<int> obj = (SharedVariable<int>)ToLua.CheckObject<SharedVariable<int>>(L, 1);
			// ToVarObject takes any Lua value with no type check, so converting it to int is left
			// to the managed SetValue.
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
			SharedVariable<int> obj = (SharedVariable<int>)ToLua.CheckObject<SharedVariable<int>>(L, 1);
			string str = obj.ToString();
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
			// ToObject does no type check. A wrong or nil target therefore fails at the cast or at
			// the Value access and lands in the catch below.
			o = ToLua.ToObject(L, 1);
			SharedVariable<int> sharedVariable = (SharedVariable<int>)o;
			int value = sharedVariable.Value;
			LuaDLL.lua_pushinteger(L, value);
			return 1;
		}
		catch (Exception e)
		{
			// o is passed together with the nil-index message. o stays null if ToObject itself
			// threw.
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
			SharedVariable<int> sharedVariable = (SharedVariable<int>)o;
			// The Lua number is read as a double and cast, which truncates toward zero: 3.7 stores
			// 3 and -2.5 stores -2.
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			sharedVariable.Value = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}
}
