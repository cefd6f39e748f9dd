/*
 * Exposes an ItemsJitter component to Lua through ToLua. Register binds equality, string
 * conversion and four fields to static callbacks. Each getter reads the instance from Lua stack
 * slot 1 and pushes one value. Each setter reads the instance from slot 1 and the new value from
 * slot 2, and pushes nothing. Every callback catches managed exceptions and turns them into a Lua
 * error, so none crosses the native callback boundary.
 */
using System;
using LuaInterface;

public class ItemsJitterWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call between BeginClass and EndClass attaches to this
		// class, so new bindings must stay inside that pair.
		L.BeginClass(typeof(ItemsJitter), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaCSFunction(ItemsJitterWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each field is registered with a getter and a setter, so Lua can both read and assign it.
		L.RegVar("camTransform", new LuaCSFunction(ItemsJitterWrap.get_camTransform), new LuaCSFunction(ItemsJitterWrap.set_camTransform));
		L.RegVar("shake", new LuaCSFunction(ItemsJitterWrap.get_shake), new LuaCSFunction(ItemsJitterWrap.set_shake));
		L.RegVar("shakeAmount", new LuaCSFunction(ItemsJitterWrap.get_shakeAmount), new LuaCSFunction(ItemsJitterWrap.set_shakeAmount));
		L.RegVar("decreaseFactor", new LuaCSFunction(ItemsJitterWrap.get_decreaseFactor), new LuaCSFunction(ItemsJitterWrap.set_decreaseFactor));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object objB = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == treats a destroyed object as equal to null, so a destroyed
			// component compares equal to nil, not by reference alone.
			bool b = lhs == objB;
			LuaDLL.lua_pushboolean(L, b);
			// The return value tells Lua how many results were pushed: one boolean here.
			result = 1;
		}
		catch (Exception e)
		{
			// The handler's return value is handed back to Lua as this callback's result.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_camTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// If slot 1 holds nil, the cast gives a null reference and the field access throws.
			// obj is declared outside the try so the handler receives it along with the nil-index
			// message.
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			UnityEngine.Transform camTransform = itemsJitter.camTransform;
			ToLua.Push(L, camTransform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index camTransform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shake(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			float shake = itemsJitter.shake;
			// The float is widened to a Lua number (a double), so the value reaches Lua exactly.
			LuaDLL.lua_pushnumber(L, shake);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shake on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shakeAmount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			float shakeAmount = itemsJitter.shakeAmount;
			LuaDLL.lua_pushnumber(L, shakeAmount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shakeAmount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_decreaseFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			float decreaseFactor = itemsJitter.decreaseFactor;
			LuaDLL.lua_pushnumber(L, decreaseFactor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index decreaseFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_camTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			// Slot 2 is checked as a Transform before the assignment, so a wrong type stops the
			// call with an error and the field keeps its old value.
			UnityEngine.Transform camTransform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			itemsJitter.camTransform = camTransform;
			// Setters return 0 because they leave no results on the stack.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index camTransform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shake(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			// luaL_checknumber raises a Lua error for a non-number argument. The double is
			// narrowed to float, so 0.1 is stored as about 0.100000001.
			float shake = (float)LuaDLL.luaL_checknumber(L, 2);
			itemsJitter.shake = shake;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shake on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shakeAmount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			float shakeAmount = (float)LuaDLL.luaL_checknumber(L, 2);
			itemsJitter.shakeAmount = shakeAmount;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shakeAmount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_decreaseFactor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ItemsJitter itemsJitter = (ItemsJitter)obj;
			// As in the other float setters, a value beyond float range narrows to infinity rather
			// than failing.
			float decreaseFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			itemsJitter.decreaseFactor = decreaseFactor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index decreaseFactor on a nil value");
		}
		return result;
	}
}
