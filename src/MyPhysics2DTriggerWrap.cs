/*
 * Exposes the MyPhysics2DTrigger component to Lua scripts through ToLua. Register declares the
 * class under its MonoBehaviour base and binds each Lua-visible name to a static callback. Each
 * callback reads its arguments from the Lua stack starting at index 1, calls the matching member
 * on the component, and returns the number of values it pushed back. An exception inside a
 * callback is caught and handed to toluaL_exception, which reports it to Lua instead of returning
 * normally.
 */
using System;
using LuaInterface;

public class MyPhysics2DTriggerWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must come before every RegFunction and RegVar call, and EndClass must close
		// the block, so new registrations belong between them.
		L.BeginClass(typeof(MyPhysics2DTrigger), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("AddListener", new LuaCSFunction(MyPhysics2DTriggerWrap.AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(MyPhysics2DTriggerWrap.RemoveListener));
		// Binding __eq means Lua's == on two wrapped objects runs op_Equality instead of Lua's
		// default comparison.
		L.RegFunction("__eq", new LuaCSFunction(MyPhysics2DTriggerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so Lua reads and assigns enterEvent and
		// exitEvent like fields.
		L.RegVar("enterEvent", new LuaCSFunction(MyPhysics2DTriggerWrap.get_enterEvent), new LuaCSFunction(MyPhysics2DTriggerWrap.set_enterEvent));
		L.RegVar("exitEvent", new LuaCSFunction(MyPhysics2DTriggerWrap.get_exitEvent), new LuaCSFunction(MyPhysics2DTriggerWrap.set_exitEvent));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		int result;
		try
		{
			// Exactly three stack values are required: the component, a Physics2DTriggerType, and
			// a Lua function converted to UnityAction<Collider2D>. Any other count raises a Lua
			// error. Nothing is pushed back, so the callback returns 0.
			ToLua.CheckArgsCount(L, 3);
			MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)ToLua.CheckObject<MyPhysics2DTrigger>(L, 1);
			MyPhysics2DTrigger.Physics2DTriggerType type = (MyPhysics2DTrigger.Physics2DTriggerType)ToLua.CheckObject(L, 2, typeof(MyPhysics2DTrigger.Physics2DTriggerType));
			UnityEngine.Events.UnityAction<UnityEngine.Collider2D> action = (UnityEngine.Events.UnityAction<UnityEngine.Collider2D>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.Collider2D>>(L, 3);
			myPhysics2DTrigger.AddListener(type, action);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		int result;
		try
		{
			// The overload is chosen by stack size. For example, trigger:RemoveListener(t) leaves
			// 2 values, so every listener for that type is removed. Adding a function makes 3
			// values, so only that action is removed. Any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)ToLua.CheckObject<MyPhysics2DTrigger>(L, 1);
				MyPhysics2DTrigger.Physics2DTriggerType type = (MyPhysics2DTrigger.Physics2DTriggerType)ToLua.CheckObject(L, 2, typeof(MyPhysics2DTrigger.Physics2DTriggerType));
				myPhysics2DTrigger.RemoveListener(type);
				result = 0;
			}
			else if (num == 3)
			{
				MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)ToLua.CheckObject<MyPhysics2DTrigger>(L, 1);
				MyPhysics2DTrigger.Physics2DTriggerType type = (MyPhysics2DTrigger.Physics2DTriggerType)ToLua.CheckObject(L, 2, typeof(MyPhysics2DTrigger.Physics2DTriggerType));
				UnityEngine.Events.UnityAction<UnityEngine.Collider2D> action = (UnityEngine.Events.UnityAction<UnityEngine.Collider2D>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.Collider2D>>(L, 3);
				myPhysics2DTrigger.RemoveListener(type, action);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: MyPhysics2DTrigger.RemoveListener");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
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
			// ToObject is used instead of CheckObject, so either side may be nil.
			// UnityEngine.Object's == then compares a destroyed object as equal to null.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so the callback returns 1.
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enterEvent(IntPtr L)
	{
		// o is declared before the try so the catch can pass the object, which may still be null,
		// to toluaL_exception along with the nil-index message.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)o;
			MyPhysics2DTrigger.TriggerEvent triggerEvent = myPhysics2DTrigger.enterEvent;
			ToLua.PushObject(L, triggerEvent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index enterEvent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_exitEvent(IntPtr L)
	{
		// Same flow as get_enterEvent, but for exitEvent.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)o;
			MyPhysics2DTrigger.TriggerEvent triggerEvent = myPhysics2DTrigger.exitEvent;
			ToLua.PushObject(L, triggerEvent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index exitEvent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enterEvent(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)o;
			// The assigned value must already be a TriggerEvent. CheckObject raises a Lua error
			// otherwise, which leaves the field unchanged.
			MyPhysics2DTrigger.TriggerEvent enterEvent = (MyPhysics2DTrigger.TriggerEvent)ToLua.CheckObject<MyPhysics2DTrigger.TriggerEvent>(L, 2);
			myPhysics2DTrigger.enterEvent = enterEvent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index enterEvent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_exitEvent(IntPtr L)
	{
		// Same flow as set_enterEvent, but for exitEvent.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			MyPhysics2DTrigger myPhysics2DTrigger = (MyPhysics2DTrigger)o;
			MyPhysics2DTrigger.TriggerEvent exitEvent = (MyPhysics2DTrigger.TriggerEvent)ToLua.CheckObject<MyPhysics2DTrigger.TriggerEvent>(L, 2);
			myPhysics2DTrigger.exitEvent = exitEvent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index exitEvent on a nil value");
		}
		return result;
	}
}
