/*
 * Exposes DrawingSpace.DrawingTouchCSharp to Lua through the tolua binding layer. Register builds
 * the Lua class table and maps the equality and tostring metamethods and five fields to static
 * callbacks. Each callback reads its arguments from the Lua stack L, with the instance at index 1
 * and any new value at index 2, and returns how many results it pushed. Getters push one value and
 * setters push none. Any exception is turned into a Lua error by toluaL_exception instead of
 * escaping into native code.
 */
using System;
using LuaInterface;

public class DrawingSpace_DrawingTouchCSharpWrap
{
	public DrawingSpace_DrawingTouchCSharpWrap()
	{
	}

	/// <summary>
	/// Entries registered between BeginClass and EndClass are added to this class. LuaBehaviour is
	/// named as the base, so its members stay reachable from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DrawingSpace.DrawingTouchCSharp), typeof(LuaFramework.LuaBehaviour), null);
		L.RegFunction("__eq", new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so a Lua read such as obj.erase and a write
		// such as obj.erase = true go to the callbacks below.
		L.RegVar("erase", new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.get_erase), new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.set_erase));
		L.RegVar("brush", new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.get_brush), new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.set_brush));
		L.RegVar("mainColor", new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.get_mainColor), new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.set_mainColor));
		L.RegVar("targetColor", new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.get_targetColor), new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.set_targetColor));
		L.RegVar("alpha", new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.get_alpha), new LuaCSFunction(DrawingSpace_DrawingTouchCSharpWrap.set_alpha));
		L.EndClass();
	}

	/// <summary>
	/// This attribute marks the method as callable from native code, which ahead-of-time compiled
	/// platforms need before Lua can call back into managed code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			// Lua's __eq passes two operands, and any other count raises an error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object object1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == on UnityEngine.Object, so a destroyed object
			// compares equal to null, unlike plain reference equality.
			var boolean = object1 == object2;
			LuaDLL.lua_pushboolean(L, boolean);
			return 1;
		}
		catch(Exception exception)
		{
			// Converting the exception here keeps it from unwinding across the native Lua stack.
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_erase(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from index 1 along
		// with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If index 1 holds anything other than a DrawingTouchCSharp, this cast throws, and the
			// catch reports it as a Lua error.
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			var result = obj.erase;
			LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index erase on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_brush(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			Es.InkPainter.Brush result = obj.brush;
			// brush goes through the generic object push, unlike the boolean and numeric fields,
			// which use the raw LuaDLL pushes.
			ToLua.PushObject(L, result);
			return 1;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index brush on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mainColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			var result = obj.mainColor;
			// The value is pushed as a Lua number, and set_mainColor narrows it back to float.
			LuaDLL.lua_pushnumber(L, result);
			return 1;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index mainColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_targetColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			var result = obj.targetColor;
			LuaDLL.lua_pushnumber(L, result);
			return 1;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index targetColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_alpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			var result = obj.alpha;
			LuaDLL.lua_pushnumber(L, result);
			return 1;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index alpha on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_erase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			// A non-boolean at index 2 raises an error instead of being coerced, so nil does not
			// count as false.
			var arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.erase = arg0;
			// Setters return 0 because an assignment from Lua expects no results.
			return 0;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index erase on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_brush(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			// CheckObject requires a Brush at index 2 before the assignment takes place.
			Es.InkPainter.Brush arg0 = (Es.InkPainter.Brush)ToLua.CheckObject<Es.InkPainter.Brush>(L, 2);
			obj.brush = arg0;
			return 0;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index brush on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_mainColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			// Lua numbers are doubles, so this cast narrows the value. For example, 0.1 is stored
			// as the nearest float, about 0.100000001.
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mainColor = arg0;
			return 0;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index mainColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_targetColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			// The same double-to-float narrowing as mainColor applies, with no range check.
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.targetColor = arg0;
			return 0;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index targetColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_alpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DrawingSpace.DrawingTouchCSharp obj = (DrawingSpace.DrawingTouchCSharp)o;
			// There is no clamping here, so a value outside 0 to 1 reaches alpha unchanged.
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.alpha = arg0;
			return 0;
		}
		catch(Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, o, "attempt to index alpha on a nil value");
		}
	}
}
