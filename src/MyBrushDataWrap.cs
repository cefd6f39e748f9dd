/*
 * Exposes MyBrushData, a ScriptableObject, to Lua through ToLua. Register opens a class entry and
 * binds a no-argument constructor, Create, an equality metamethod, string conversion and eleven
 * getter/setter property pairs. Each callback receives the raw Lua state pointer and reads its
 * arguments from the stack, where slot 1 is the MyBrushData instance for Create and every property
 * accessor. Each callback returns how many values it pushed. Any exception is caught inside the
 * callback and handed to toluaL_exception rather than being allowed to escape.
 */
using System;
using LuaInterface;
using UnityEngine;
using Es.InkPainter;
public class MyBrushDataWrap
{
	/// <summary>
	/// Must run against a LuaState before any script touches MyBrushData. Every RegFunction and
	/// RegVar call attaches to the class opened by BeginClass, so they must stay between BeginClass
	/// and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Names ScriptableObject as the base type, so the Lua class is registered as deriving from
		// it.
		L.BeginClass(typeof(MyBrushData), typeof(UnityEngine.ScriptableObject));
		L.RegFunction("Create", new LuaCSFunction(MyBrushDataWrap.Create));
		L.RegFunction("New", new LuaCSFunction(MyBrushDataWrap._CreateMyBrushData));
		// __eq routes Lua's == on two wrapped objects to op_Equality below instead of Lua's
		// default comparison.
		L.RegFunction("__eq", new LuaCSFunction(MyBrushDataWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter under one Lua field name. Reading
		// data.brushTexture calls get_brushTexture, and assigning it calls set_brushTexture.
		L.RegVar("brushTexture", new LuaCSFunction(MyBrushDataWrap.get_brushTexture), new LuaCSFunction(MyBrushDataWrap.set_brushTexture));
		L.RegVar("brushNormalTexture", new LuaCSFunction(MyBrushDataWrap.get_brushNormalTexture), new LuaCSFunction(MyBrushDataWrap.set_brushNormalTexture));
		L.RegVar("brushHeightTexture", new LuaCSFunction(MyBrushDataWrap.get_brushHeightTexture), new LuaCSFunction(MyBrushDataWrap.set_brushHeightTexture));
		L.RegVar("brushScale", new LuaCSFunction(MyBrushDataWrap.get_brushScale), new LuaCSFunction(MyBrushDataWrap.set_brushScale));
		L.RegVar("rotateAngle", new LuaCSFunction(MyBrushDataWrap.get_rotateAngle), new LuaCSFunction(MyBrushDataWrap.set_rotateAngle));
		L.RegVar("brushNormalBlend", new LuaCSFunction(MyBrushDataWrap.get_brushNormalBlend), new LuaCSFunction(MyBrushDataWrap.set_brushNormalBlend));
		L.RegVar("brushHeightBlend", new LuaCSFunction(MyBrushDataWrap.get_brushHeightBlend), new LuaCSFunction(MyBrushDataWrap.set_brushHeightBlend));
		L.RegVar("brushColor", new LuaCSFunction(MyBrushDataWrap.get_brushColor), new LuaCSFunction(MyBrushDataWrap.set_brushColor));
		L.RegVar("colorBlendType", new LuaCSFunction(MyBrushDataWrap.get_colorBlendType), new LuaCSFunction(MyBrushDataWrap.set_colorBlendType));
		L.RegVar("normalBlendType", new LuaCSFunction(MyBrushDataWrap.get_normalBlendType), new LuaCSFunction(MyBrushDataWrap.set_normalBlendType));
		L.RegVar("heightBlendType", new LuaCSFunction(MyBrushDataWrap.get_heightBlendType), new LuaCSFunction(MyBrushDataWrap.set_heightBlendType));
		// Closes the class entry opened at the start of this method.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a native-callable callback, which AOT platforms
	/// such as IL2CPP need in order to hand it to Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMyBrushData(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only a call with no arguments is accepted. For example, MyBrushData.New(1) gives a
			// stack top of 1 and falls through to the error below.
			if (num == 0)
			{
				MyBrushData obj = new MyBrushData();
				ToLua.Push(L, obj);
				return 1;
			}
			// Raises a Lua error with this message instead of constructing anything.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MyBrushData.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, the instance itself. Written in Lua as
			// data:Create(), the colon syntax supplies it as slot 1.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 is not a MyBrushData, so the method call below
			// always has a typed receiver.
			MyBrushData myBrushData = (MyBrushData)ToLua.CheckObject<MyBrushData>(L, 1);
			Brush obj = myBrushData.Create();
			ToLua.PushObject(L, obj);
			// One value, the new Brush, is left on the stack.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If either operand is not a UnityEngine.Object, the cast
			// throws InvalidCastException and the catch turns it into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, so two references to the same asset
			// compare true. A destroyed object also compares equal to null.
			bool flag = lhs == obj;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushTexture(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read to toluaL_exception
		// along with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Casting null to a class type succeeds. If slot 1 held nothing, the field read on the
			// next line throws NullReferenceException, and the catch sees obj still null.
			MyBrushData myBrushData = (MyBrushData)obj;
			Texture brushTexture = myBrushData.brushTexture;
			// Pushes a Texture through the UnityEngine.Object overload. A null texture field
			// reaches Lua through that same call.
			ToLua.Push(L, brushTexture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushNormalTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Texture brushNormalTexture = myBrushData.brushNormalTexture;
			ToLua.Push(L, brushNormalTexture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushNormalTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushHeightTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Texture brushHeightTexture = myBrushData.brushHeightTexture;
			ToLua.Push(L, brushHeightTexture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushHeightTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			float brushScale = myBrushData.brushScale;
			// The float widens to a Lua number. For example, 1.5f is pushed as 1.5.
			LuaDLL.lua_pushnumber(L, brushScale);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotateAngle(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			float rotateAngle = myBrushData.rotateAngle;
			LuaDLL.lua_pushnumber(L, rotateAngle);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotateAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushNormalBlend(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			float brushNormalBlend = myBrushData.brushNormalBlend;
			LuaDLL.lua_pushnumber(L, brushNormalBlend);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushNormalBlend on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushHeightBlend(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			float brushHeightBlend = myBrushData.brushHeightBlend;
			LuaDLL.lua_pushnumber(L, brushHeightBlend);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushHeightBlend on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Color brushColor = myBrushData.brushColor;
			// Color is a struct, so the value pushed here is a snapshot of the field. Changing it
			// in Lua does not alter the asset until set_brushColor stores it back.
			ToLua.Push(L, brushColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorBlendType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Brush.ColorBlendType colorBlendType = myBrushData.colorBlendType;
			// Pushes the enum value so Lua can pass it back unchanged to set_colorBlendType.
			ToLua.Push(L, colorBlendType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index colorBlendType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_normalBlendType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Brush.NormalBlendType normalBlendType = myBrushData.normalBlendType;
			ToLua.Push(L, normalBlendType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index normalBlendType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_heightBlendType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Brush.HeightBlendType heightBlendType = myBrushData.heightBlendType;
			ToLua.Push(L, heightBlendType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index heightBlendType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// CheckObject<Texture> raises an error when slot 2 is not a Texture, so a wrong type
			// never reaches the field.
			Texture brushTexture = (Texture)ToLua.CheckObject<Texture>(L, 2);
			myBrushData.brushTexture = brushTexture;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushNormalTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Texture brushNormalTexture = (Texture)ToLua.CheckObject<Texture>(L, 2);
			myBrushData.brushNormalTexture = brushNormalTexture;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushNormalTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushHeightTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			Texture brushHeightTexture = (Texture)ToLua.CheckObject<Texture>(L, 2);
			myBrushData.brushHeightTexture = brushHeightTexture;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushHeightTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// luaL_checknumber raises an error for a non-number. The double is narrowed to float,
			// so 0.1 is stored as the nearest float, about 0.100000001.
			float brushScale = (float)LuaDLL.luaL_checknumber(L, 2);
			myBrushData.brushScale = brushScale;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotateAngle(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// Stored exactly as given. No wrapping or clamping happens here, so 720 stays 720.
			float rotateAngle = (float)LuaDLL.luaL_checknumber(L, 2);
			myBrushData.rotateAngle = rotateAngle;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotateAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushNormalBlend(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// Same narrowing as brushScale. The value is not clamped, so 2.0 or -1.0 are stored as
			// given.
			float brushNormalBlend = (float)LuaDLL.luaL_checknumber(L, 2);
			myBrushData.brushNormalBlend = brushNormalBlend;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushNormalBlend on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushHeightBlend(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// Same narrowing, again with no clamping on the way in.
			float brushHeightBlend = (float)LuaDLL.luaL_checknumber(L, 2);
			myBrushData.brushHeightBlend = brushHeightBlend;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushHeightBlend on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// Reads slot 2 with ToColor rather than a Check variant, and assigns the whole struct
			// in one step.
			Color brushColor = ToLua.ToColor(L, 2);
			myBrushData.brushColor = brushColor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index brushColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorBlendType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// The enum setters use the non-generic CheckObject with an explicit Type, then unbox
			// the result. A value of another type in slot 2 is rejected before the assignment.
			Brush.ColorBlendType colorBlendType = (Brush.ColorBlendType)ToLua.CheckObject(L, 2, typeof(Brush.ColorBlendType));
			myBrushData.colorBlendType = colorBlendType;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index colorBlendType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_normalBlendType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// Same pattern as colorBlendType, against Brush.NormalBlendType.
			Brush.NormalBlendType normalBlendType = (Brush.NormalBlendType)ToLua.CheckObject(L, 2, typeof(Brush.NormalBlendType));
			myBrushData.normalBlendType = normalBlendType;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index normalBlendType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_heightBlendType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MyBrushData myBrushData = (MyBrushData)obj;
			// Same pattern again, against Brush.HeightBlendType. The catch below reports failures
			// with this property's own name in the message.
			Brush.HeightBlendType heightBlendType = (Brush.HeightBlendType)ToLua.CheckObject(L, 2, typeof(Brush.HeightBlendType));
			myBrushData.heightBlendType = heightBlendType;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index heightBlendType on a nil value");
		}
	}
}
