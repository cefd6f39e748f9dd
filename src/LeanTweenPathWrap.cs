/*
 * Exposes the LeanTweenPath component to Lua scripts through the ToLua binding layer. Register
 * runs against a LuaState during setup and declares the class with MonoBehaviour as its base type.
 * It then attaches each method, metamethod and field accessor by the name Lua will use. Every
 * callback follows the same path: read and check its arguments from the Lua stack at L, call the
 * matching LeanTweenPath member, push any result and return how many values were pushed.
 * Exceptions are caught in every callback and handed to LuaDLL.toluaL_exception so they are
 * reported to Lua as errors.
 */
using System;
using LuaInterface;
using UnityEngine;
public class LeanTweenPathWrap
{
	/// <summary>
	/// BeginClass must come before, and EndClass after, all RegFunction and RegVar calls, because
	/// those calls attach to the class that is currently open; passing MonoBehaviour declares the
	/// base type whose registration supplies inherited members.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LeanTweenPath), typeof(MonoBehaviour));
		L.RegFunction("createChild", createChild);
		L.RegFunction("OnDrawGizmos", OnDrawGizmos);
		L.RegFunction("splineVector", splineVector);
		L.RegFunction("splineVectorNoEndCaps", splineVectorNoEndCaps);
		L.RegFunction("addNode", addNode);
		L.RegFunction("addNodeAfter", addNodeAfter);
		L.RegFunction("deleteNode", deleteNode);
		// __eq is Lua's equality metamethod, so a == b between two wrapped objects in Lua runs
		// op_Equality; __tostring reuses the shared ToLua helper instead of a member of this
		// class.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter that Lua calls when the field is read or
		// assigned; curveColor and lineColor are backed by static fields, and the rest are backed
		// by instance fields.
		L.RegVar("count", get_count, set_count);
		L.RegVar("pts", get_pts, set_pts);
		L.RegVar("path", get_path, set_path);
		L.RegVar("pathType", get_pathType, set_pathType);
		L.RegVar("controlSize", get_controlSize, set_controlSize);
		L.RegVar("showArrows", get_showArrows, set_showArrows);
		L.RegVar("nodesMaximized", get_nodesMaximized, set_nodesMaximized);
		L.RegVar("creatorMaximized", get_creatorMaximized, set_creatorMaximized);
		L.RegVar("importMaximized", get_importMaximized, set_importMaximized);
		L.RegVar("lastCount", get_lastCount, set_lastCount);
		L.RegVar("curveColor", get_curveColor, set_curveColor);
		L.RegVar("lineColor", get_lineColor, set_lineColor);
		L.RegVar("vec3", get_vec3, set_vec3);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction that native Lua code can call back into,
	/// which ahead-of-time compiled builds need for static callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int createChild(IntPtr L)
	{
		try
		{
			// Exactly three stack values are required: the path object, a node number and a
			// position. Any other count raises an error before anything is read.
			ToLua.CheckArgsCount(L, 3);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.9 from Lua
			// becomes 2 and -1.5 becomes -1.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			Vector3 position = ToLua.ToVector3(L, 3);
			Transform o = leanTweenPath.createChild(num, position);
			// The returned Transform is the single result, which matches the return value of 1.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrawGizmos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// Only the instance is passed, and nothing is pushed, so 0 results go back to Lua.
			leanTweenPath.OnDrawGizmos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int splineVector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// The array built by the component is pushed as one Lua value.
			Vector3[] o = leanTweenPath.splineVector();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int splineVectorNoEndCaps(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// This follows the same flow as splineVector and differs only in which LeanTweenPath
			// method builds the array.
			Vector3[] o = leanTweenPath.splineVectorNoEndCaps();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// This takes no argument beyond the instance and returns nothing to Lua.
			leanTweenPath.addNode();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addNodeAfter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// The index goes through the same truncating conversion as in createChild; no range
			// check is made here, so any int reaches addNodeAfter.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			leanTweenPath.addNodeAfter(index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int deleteNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LeanTweenPath leanTweenPath = (LeanTweenPath)ToLua.CheckObject<LeanTweenPath>(L, 1);
			// Same truncation as addNodeAfter; out-of-range values are passed straight to
			// deleteNode without checking.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			leanTweenPath.deleteNode(index);
			return 0;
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
			// ToObject is used instead of CheckObject, so either operand may be nil; the cast then
			// gives null. A value that is not a UnityEngine.Object makes the cast throw, and the
			// catch reports it.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == operator for UnityEngine.Object is used here, so a destroyed object
			// compares equal to null, unlike plain reference equality.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_count(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception, together with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 held nil, the cast gives null and reading count throws, which ends in that
			// message; a value of the wrong type fails the cast instead.
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			int count = leanTweenPath.count;
			LuaDLL.lua_pushinteger(L, count);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index count on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pts(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			Transform[] pts = leanTweenPath.pts;
			ToLua.Push(L, pts);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pts on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_path(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			Vector3[] path = leanTweenPath.path;
			ToLua.Push(L, path);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index path on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pathType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			LeanTweenPath.LeanTweenPathType pathType = leanTweenPath.pathType;
			// The enum is pushed with ToLua.Push; set_pathType reads it back through CheckObject
			// with the enum type and unboxes it.
			ToLua.Push(L, pathType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pathType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_controlSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			float controlSize = leanTweenPath.controlSize;
			// The float is widened to a Lua double, which loses nothing, so a value read here and
			// written back through set_controlSize is unchanged.
			LuaDLL.lua_pushnumber(L, controlSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index controlSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showArrows(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool showArrows = leanTweenPath.showArrows;
			LuaDLL.lua_pushboolean(L, showArrows);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showArrows on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nodesMaximized(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool nodesMaximized = leanTweenPath.nodesMaximized;
			LuaDLL.lua_pushboolean(L, nodesMaximized);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nodesMaximized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_creatorMaximized(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool creatorMaximized = leanTweenPath.creatorMaximized;
			LuaDLL.lua_pushboolean(L, creatorMaximized);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index creatorMaximized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_importMaximized(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool importMaximized = leanTweenPath.importMaximized;
			LuaDLL.lua_pushboolean(L, importMaximized);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index importMaximized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lastCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			int lastCount = leanTweenPath.lastCount;
			LuaDLL.lua_pushinteger(L, lastCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index lastCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curveColor(IntPtr L)
	{
		try
		{
			// curveColor is static, so no instance is read from the stack and slot 1 is ignored.
			ToLua.Push(L, LeanTweenPath.curveColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineColor(IntPtr L)
	{
		try
		{
			// Same as get_curveColor: the static lineColor is pushed without reading an instance.
			ToLua.Push(L, LeanTweenPath.lineColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_vec3(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// The vec3 array is pushed as one Lua value, in the same way as the path getter.
			Vector3[] vec = leanTweenPath.vec3;
			ToLua.Push(L, vec);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index vec3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_count(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// Lua numbers are truncated, so assigning 3.7 stores 3; no range check is made, so
			// negative values reach the field.
			int count = (int)LuaDLL.luaL_checknumber(L, 2);
			leanTweenPath.count = count;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index count on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pts(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// CheckObjectArray raises an error unless slot 2 converts to a Transform array; the
			// result then replaces the field's array reference.
			Transform[] pts = ToLua.CheckObjectArray<Transform>(L, 2);
			leanTweenPath.pts = pts;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pts on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_path(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// CheckStructArray is the value-type counterpart of CheckObjectArray and is used
			// because Vector3 is a struct.
			Vector3[] path = ToLua.CheckStructArray<Vector3>(L, 2);
			leanTweenPath.path = path;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index path on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pathType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// CheckObject with the enum type rejects values of any other type before the cast
			// unboxes the value.
			LeanTweenPath.LeanTweenPathType pathType = (LeanTweenPath.LeanTweenPathType)ToLua.CheckObject(L, 2, typeof(LeanTweenPath.LeanTweenPathType));
			leanTweenPath.pathType = pathType;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pathType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_controlSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// The double is narrowed to float, so a Lua value such as 0.1 is stored as the nearest
			// float and may read back slightly different.
			float controlSize = (float)LuaDLL.luaL_checknumber(L, 2);
			leanTweenPath.controlSize = controlSize;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index controlSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showArrows(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// luaL_checkboolean checks that slot 2 holds a Lua boolean before the assignment.
			bool showArrows = LuaDLL.luaL_checkboolean(L, 2);
			leanTweenPath.showArrows = showArrows;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showArrows on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nodesMaximized(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool nodesMaximized = LuaDLL.luaL_checkboolean(L, 2);
			leanTweenPath.nodesMaximized = nodesMaximized;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nodesMaximized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_creatorMaximized(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool creatorMaximized = LuaDLL.luaL_checkboolean(L, 2);
			leanTweenPath.creatorMaximized = creatorMaximized;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index creatorMaximized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_importMaximized(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			bool importMaximized = LuaDLL.luaL_checkboolean(L, 2);
			leanTweenPath.importMaximized = importMaximized;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index importMaximized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lastCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// Same truncating, unchecked conversion as set_count.
			int lastCount = (int)LuaDLL.luaL_checknumber(L, 2);
			leanTweenPath.lastCount = lastCount;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index lastCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curveColor(IntPtr L)
	{
		try
		{
			// Slot 2 holds the assigned value, and slot 1 is not read because the field is static;
			// unlike the instance setters, the value is read with ToColor instead of a Check call.
			Color curveColor = ToLua.ToColor(L, 2);
			LeanTweenPath.curveColor = curveColor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineColor(IntPtr L)
	{
		try
		{
			// This mirrors set_curveColor for the static lineColor field.
			Color lineColor = ToLua.ToColor(L, 2);
			LeanTweenPath.lineColor = lineColor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_vec3(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LeanTweenPath leanTweenPath = (LeanTweenPath)obj;
			// Same Vector3 array conversion as set_path, applied to the vec3 field.
			Vector3[] vec = ToLua.CheckStructArray<Vector3>(L, 2);
			leanTweenPath.vec3 = vec;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index vec3 on a nil value");
		}
	}
}
