/// <summary>
/// Binds SharedVariable&lt;GameObject&gt; to Lua with SharedVariable as its base, and the
/// SharedGameObject class names this binding as its own base. Each callback takes its receiver from
/// stack slot 1, checks the other arguments, calls the matching C# member and returns the number of
/// values it pushed. Exceptions are caught and passed to tolua to be raised as Lua errors.
/// </summary>
public class BehaviorDesigner_Runtime_SharedVariable_UnityEngine_GameObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The third argument sets the class's Lua name, used in place of the generic type's own
		// name.
		L.BeginClass(typeof(BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>), typeof(BehaviorDesigner.Runtime.SharedVariable), "SharedVariable_UnityEngine_GameObject");
		L.RegFunction("InitializePropertyMapping", InitializePropertyMapping);
		L.RegFunction("GetValue", GetValue);
		L.RegFunction("SetValue", SetValue);
		L.RegFunction("ToString", ToString);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Value becomes a Lua field read and written through get_Value and set_Value, not a
		// callable function.
		L.RegVar("Value", get_Value, set_Value);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitializePropertyMapping(System.IntPtr L)
	{
		try
		{
			// The two arguments are the receiver (self, as with colon-call syntax) and the
			// BehaviorSource; any other count raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject> obj = (BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject<BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>>(L, 1);
			BehaviorDesigner.Runtime.BehaviorSource arg0 = (BehaviorDesigner.Runtime.BehaviorSource)LuaInterface.ToLua.CheckObject<BehaviorDesigner.Runtime.BehaviorSource>(L, 2);
			obj.InitializePropertyMapping(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject> obj = (BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject<BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>>(L, 1);
			// The result comes back as an untyped object, so the generic Push chooses the Lua form
			// from the runtime type.
			System.Object o = obj.GetValue();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject> obj = (BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject<BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>>(L, 1);
			// Slot 2 is read as an untyped value, so no GameObject type check happens here, unlike
			// set_Value.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.SetValue(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject> obj = (BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject<BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>>(L, 1);
			string o = obj.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Value(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the receiver, which may still be null, to
		// the error helper along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check: a receiver of the wrong type fails at the cast below,
			// and a nil receiver fails when Value is read.
			o = LuaInterface.ToLua.ToObject(L, 1);
			BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject> obj = (BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>)o;
			UnityEngine.GameObject ret = obj.Value;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject> obj = (BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>)o;
			// Unlike SetValue, this path checks that the new value is a GameObject; other types
			// raise an argument error.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.Value = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}
}
