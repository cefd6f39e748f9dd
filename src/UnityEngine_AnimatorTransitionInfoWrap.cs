/*
 * Exposes Unity's AnimatorTransitionInfo struct to Lua through the ToLua binding layer. Register
 * declares the class on a LuaState and binds each Lua name to a static callback. Each callback
 * reads its arguments from the Lua stack, calls the matching struct member, pushes the result and
 * returns how many values it pushed. The seven properties are registered with a null setter, so
 * Lua can read them but not assign them. Exceptions thrown inside a callback are caught and passed
 * to toluaL_exception instead of escaping into native Lua code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_AnimatorTransitionInfoWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call below sits between BeginClass and EndClass, so each
		// name attaches to the AnimatorTransitionInfo class table.
		L.BeginClass(typeof(AnimatorTransitionInfo), null, null);
		L.RegFunction("IsName", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.IsName));
		L.RegFunction("IsUserName", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.IsUserName));
		L.RegFunction("New", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap._CreateUnityEngine_AnimatorTransitionInfo));
		// __tostring is the Lua metamethod behind tostring(), and it is served by the shared
		// ToLua.op_ToString rather than by a wrapper in this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("fullPathHash", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_fullPathHash), null);
		L.RegVar("nameHash", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_nameHash), null);
		L.RegVar("userNameHash", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_userNameHash), null);
		L.RegVar("durationUnit", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_durationUnit), null);
		L.RegVar("duration", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_duration), null);
		L.RegVar("normalizedTime", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_normalizedTime), null);
		L.RegVar("anyState", new LuaCSFunction(UnityEngine_AnimatorTransitionInfoWrap.get_anyState), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_AnimatorTransitionInfo(IntPtr L)
	{
		// New ignores any arguments and pushes the zero-initialized default value of the struct.
		ToLua.PushValue<AnimatorTransitionInfo>(L, default(AnimatorTransitionInfo));
		// Returning 1 tells Lua that the callback pushed one result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsName(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required: the struct in slot 1, which is the receiver in a
			// colon call, and the name string in slot 2. A wrong count or type throws, and the
			// catch below handles it.
			ToLua.CheckArgsCount(L, 2);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)ToLua.CheckObject(L, 1, typeof(AnimatorTransitionInfo));
			string name = ToLua.CheckString(L, 2);
			bool b = animatorTransitionInfo.IsName(name);
			LuaDLL.lua_pushboolean(L, b);
			// The struct is a value type, so IsName ran on a local copy. SetBack stores that copy
			// back into stack slot 1 so the Lua-side value matches it.
			ToLua.SetBack(L, 1, animatorTransitionInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsUserName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)ToLua.CheckObject(L, 1, typeof(AnimatorTransitionInfo));
			string name = ToLua.CheckString(L, 2);
			bool b = animatorTransitionInfo.IsUserName(name);
			LuaDLL.lua_pushboolean(L, b);
			// This is the same write-back as in IsName, kept in the same order: the result is
			// pushed first, then the copy is stored back into slot 1.
			ToLua.SetBack(L, 1, animatorTransitionInfo);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fullPathHash(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject does not check the type. If slot 1 holds nil, obj stays null and the cast
			// on the next line throws, which sends control to the catch.
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			int fullPathHash = animatorTransitionInfo.fullPathHash;
			LuaDLL.lua_pushinteger(L, fullPathHash);
			result = 1;
		}
		catch (Exception e)
		{
			// The catch passes obj, which is still null when the receiver was nil, along with a
			// message that names this property.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fullPathHash on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nameHash(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			int nameHash = animatorTransitionInfo.nameHash;
			LuaDLL.lua_pushinteger(L, nameHash);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index nameHash on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_userNameHash(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			int userNameHash = animatorTransitionInfo.userNameHash;
			LuaDLL.lua_pushinteger(L, userNameHash);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index userNameHash on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_durationUnit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			DurationUnit durationUnit = animatorTransitionInfo.durationUnit;
			// durationUnit is an enum, so it is pushed through ToLua.Push instead of the raw
			// integer push that the hash getters use.
			ToLua.Push(L, durationUnit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index durationUnit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			float duration = animatorTransitionInfo.duration;
			// duration is a float, so it is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, duration);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index duration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_normalizedTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			float normalizedTime = animatorTransitionInfo.normalizedTime;
			LuaDLL.lua_pushnumber(L, normalizedTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index normalizedTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anyState(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AnimatorTransitionInfo animatorTransitionInfo = (AnimatorTransitionInfo)obj;
			bool anyState = animatorTransitionInfo.anyState;
			// anyState is pushed as a Lua boolean. Like every getter here, it leaves slot 1
			// untouched because it only reads the struct.
			LuaDLL.lua_pushboolean(L, anyState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index anyState on a nil value");
		}
		return result;
	}
}
