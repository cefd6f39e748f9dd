/*
 * Exposes the DirectorUpdateMode enum to Lua as a read-only table of its four members and an
 * IntToEnum converter, and installs check and push hooks so generic binding code can move this
 * enum across the Lua stack.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_DirectorUpdateModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.DirectorUpdateMode));
		// A null setter makes each member read-only from Lua; each getter pushes one constant and
		// returns 1, the number of results it left on the stack.
		L.RegVar("DSPClock", get_DSPClock, null);
		L.RegVar("GameTime", get_GameTime, null);
		L.RegVar("UnscaledGameTime", get_UnscaledGameTime, null);
		L.RegVar("Manual", get_Manual, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Playables.DirectorUpdateMode>.Check = CheckType;
		StackTraits<UnityEngine.Playables.DirectorUpdateMode>.Push = Push;
	}

	private static void Push(IntPtr L, UnityEngine.Playables.DirectorUpdateMode arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Playables.DirectorUpdateMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DSPClock(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.DSPClock);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameTime(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.GameTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UnscaledGameTime(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.UnscaledGameTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Manual(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.Manual);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a double and truncated by the cast, so 1.9 becomes 1; the enum
		// cast checks no range, so an int naming no member still passes.
		int value = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.DirectorUpdateMode obj = (UnityEngine.Playables.DirectorUpdateMode)value;
		ToLua.Push(L, obj);
		return 1;
	}
}
