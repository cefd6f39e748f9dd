/*
 * Lets Lua scripts create, copy and edit Es.InkPainter.Brush objects through ToLua. Register binds
 * the Lua-side class to a constructor, a Clone method, tostring and eleven property getter/setter
 * pairs. Each callback reads its arguments from the Lua stack at L, calls the matching Brush
 * member, pushes any result and returns how many values it pushed. Register must run on a LuaState
 * before scripts can call Brush.New or touch these properties. Every callback catches .NET
 * exceptions and turns them into Lua errors with toluaL_exception.
 */
using System;
using LuaInterface;

public class Es_InkPainter_BrushWrap
{
	/// <summary>
	/// BeginClass and EndClass must bracket all registrations, with System.Object as the base type.
	/// The string names are the names Lua sees, so renaming a C# property does not change the Lua
	/// name unless the string changes too.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Es.InkPainter.Brush), typeof(System.Object));
		L.RegFunction("Clone", Clone);
		L.RegFunction("New", _CreateEs_InkPainter_Brush);
		// Maps Lua's tostring(brush) to ToLua's shared op_ToString handler.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter below; both read the brush instance from stack
		// slot 1.
		L.RegVar("BrushTexture", get_BrushTexture, set_BrushTexture);
		L.RegVar("BrushNormalTexture", get_BrushNormalTexture, set_BrushNormalTexture);
		L.RegVar("BrushHeightTexture", get_BrushHeightTexture, set_BrushHeightTexture);
		L.RegVar("Scale", get_Scale, set_Scale);
		L.RegVar("RotateAngle", get_RotateAngle, set_RotateAngle);
		L.RegVar("NormalBlend", get_NormalBlend, set_NormalBlend);
		L.RegVar("HeightBlend", get_HeightBlend, set_HeightBlend);
		L.RegVar("Color", get_Color, set_Color);
		L.RegVar("ColorBlending", get_ColorBlending, set_ColorBlending);
		L.RegVar("NormalBlending", get_NormalBlending, set_NormalBlending);
		L.RegVar("HeightBlending", get_HeightBlending, set_HeightBlending);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a LuaCSFunction
	/// callback on ahead-of-time compiled platforms; the property and Clone callbacks below carry
	/// it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateEs_InkPainter_Brush(System.IntPtr L)
	{
		try
		{
			// The argument count alone picks the Brush constructor overload; only 3, 4, 5, 7 and
			// 10 arguments are accepted. Any other count, such as 6, 8 or fewer than 3, reaches
			// the final else and raises an error. For example, Brush.New(tex, 0.5, color,
			// blendType) has a count of 4 and takes the ColorBlendType branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Lua stack slots are 1-based. CheckObject raises an error when slot 1 is not a
				// Texture, and luaL_checknumber does the same when slot 2 is not a number.
				UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 3);
				Es.InkPainter.Brush obj = new Es.InkPainter.Brush(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 3);
				// The enum is fetched as a boxed object checked against its type, then unboxed by
				// the cast.
				Es.InkPainter.Brush.ColorBlendType arg3 = (Es.InkPainter.Brush.ColorBlendType)ToLua.CheckObject(L, 4, typeof(Es.InkPainter.Brush.ColorBlendType));
				Es.InkPainter.Brush obj = new Es.InkPainter.Brush(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 3);
				// In the 5-argument form, positions 4 and 5 are a second texture and float that
				// follow the color; the 10-argument form adds a third texture and float pair at 6
				// and 7.
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				Es.InkPainter.Brush obj = new Es.InkPainter.Brush(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 7)
			{
				UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 3);
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				// In the 7-argument form, the color and normal blend enums come last, after the
				// second texture and float pair.
				Es.InkPainter.Brush.ColorBlendType arg5 = (Es.InkPainter.Brush.ColorBlendType)ToLua.CheckObject(L, 6, typeof(Es.InkPainter.Brush.ColorBlendType));
				Es.InkPainter.Brush.NormalBlendType arg6 = (Es.InkPainter.Brush.NormalBlendType)ToLua.CheckObject(L, 7, typeof(Es.InkPainter.Brush.NormalBlendType));
				Es.InkPainter.Brush obj = new Es.InkPainter.Brush(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 10)
			{
				UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 3);
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Texture arg5 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 6);
				float arg6 = (float)LuaDLL.luaL_checknumber(L, 7);
				// The three blend enums sit at positions 8, 9 and 10, in the order color, normal,
				// height.
				Es.InkPainter.Brush.ColorBlendType arg7 = (Es.InkPainter.Brush.ColorBlendType)ToLua.CheckObject(L, 8, typeof(Es.InkPainter.Brush.ColorBlendType));
				Es.InkPainter.Brush.NormalBlendType arg8 = (Es.InkPainter.Brush.NormalBlendType)ToLua.CheckObject(L, 9, typeof(Es.InkPainter.Brush.NormalBlendType));
				Es.InkPainter.Brush.HeightBlendType arg9 = (Es.InkPainter.Brush.HeightBlendType)ToLua.CheckObject(L, 10, typeof(Es.InkPainter.Brush.HeightBlendType));
				Es.InkPainter.Brush obj = new Es.InkPainter.Brush(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Reached only when the count matches none of the supported overloads; luaL_throw
				// reports this message to Lua as an error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Es.InkPainter.Brush.New");
			}
		}
		catch (Exception e)
		{
			// Converts any exception from the checks or the constructor into a Lua error instead
			// of letting it cross into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clone(System.IntPtr L)
	{
		try
		{
			// The call must pass exactly one argument, the brush itself. Colon syntax,
			// brush:Clone(), supplies it.
			ToLua.CheckArgsCount(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)ToLua.CheckObject<Es.InkPainter.Brush>(L, 1);
			// Clone is typed as System.Object, so the general Push overload is used and Lua
			// receives whatever runtime object Clone returns.
			System.Object o = obj.Clone();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BrushTexture(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it, along with the nil-index
		// message, to toluaL_exception.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong type in slot 1 makes the cast on the next line
			// throw InvalidCastException. A nil instance passes the cast as null, so the property
			// read throws NullReferenceException. The catch turns both into Lua errors. The other
			// accessors follow the same pattern.
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			UnityEngine.Texture ret = obj.BrushTexture;
			// Getters push exactly one value and return 1.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BrushTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BrushNormalTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Reads the instance the same way as get_BrushTexture; only the property and the error
			// text differ.
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			UnityEngine.Texture ret = obj.BrushNormalTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BrushNormalTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BrushHeightTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			UnityEngine.Texture ret = obj.BrushHeightTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BrushHeightTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			float ret = obj.Scale;
			// The float is pushed as a Lua number, a double, so the value widens without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RotateAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// The angle is returned exactly as stored; this wrapper applies no unit conversion or
			// range limit.
			float ret = obj.RotateAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NormalBlend(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same float-to-Lua-number path as Scale.
			float ret = obj.NormalBlend;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NormalBlend on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HeightBlend(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same float-to-Lua-number path as Scale.
			float ret = obj.HeightBlend;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeightBlend on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			UnityEngine.Color ret = obj.Color;
			// Uses ToLua's Color overload of Push, the counterpart of ToColor in the setters.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Color on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ColorBlending(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			Es.InkPainter.Brush.ColorBlendType ret = obj.ColorBlending;
			// Blend type enums are pushed through Push; set_ColorBlending below reads them back
			// with CheckObject.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ColorBlending on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NormalBlending(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same enum push path as ColorBlending.
			Es.InkPainter.Brush.NormalBlendType ret = obj.NormalBlending;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NormalBlending on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HeightBlending(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same enum push path as ColorBlending.
			Es.InkPainter.Brush.HeightBlendType ret = obj.HeightBlending;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeightBlending on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BrushTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			// In setters, slot 1 holds the brush and slot 2 the new value. Nothing is pushed, so
			// they return 0.
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// A value in slot 2 that is not a Texture raises an error before the property is
			// touched.
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.BrushTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BrushTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BrushNormalTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same slot 2 type check as set_BrushTexture, applied to the normal texture.
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.BrushNormalTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BrushNormalTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BrushHeightTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same slot 2 type check as set_BrushTexture, applied to the height texture.
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.BrushHeightTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BrushHeightTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// luaL_checknumber errors when slot 2 is not a number. The double is then narrowed to
			// float, so 0.1 from Lua is stored as the nearest float, about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Scale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RotateAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// The value is stored as given; this wrapper does not clamp or wrap it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.RotateAngle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NormalBlend(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same number check and double-to-float narrowing as set_Scale.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.NormalBlend = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NormalBlend on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HeightBlend(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same number check and double-to-float narrowing as set_Scale.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.HeightBlend = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeightBlend on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Reads slot 2 with ToColor, the same call the constructor uses for its color
			// argument.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.Color = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Color on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ColorBlending(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// CheckObject with the enum type raises an error when slot 2 holds a value of another
			// type.
			Es.InkPainter.Brush.ColorBlendType arg0 = (Es.InkPainter.Brush.ColorBlendType)ToLua.CheckObject(L, 2, typeof(Es.InkPainter.Brush.ColorBlendType));
			obj.ColorBlending = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ColorBlending on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NormalBlending(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same enum check as set_ColorBlending, against NormalBlendType.
			Es.InkPainter.Brush.NormalBlendType arg0 = (Es.InkPainter.Brush.NormalBlendType)ToLua.CheckObject(L, 2, typeof(Es.InkPainter.Brush.NormalBlendType));
			obj.NormalBlending = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NormalBlending on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HeightBlending(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Brush obj = (Es.InkPainter.Brush)o;
			// Same enum check as set_ColorBlending, against HeightBlendType.
			Es.InkPainter.Brush.HeightBlendType arg0 = (Es.InkPainter.Brush.HeightBlendType)ToLua.CheckObject(L, 2, typeof(Es.InkPainter.Brush.HeightBlendType));
			obj.HeightBlending = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeightBlending on a nil value");
		}
	}
}
