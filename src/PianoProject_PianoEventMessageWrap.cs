/// <summary>
/// Binds the Lua class for PianoProject.PianoEventMessage, registered with MonoBehaviour as its
/// base type, and exposes five static fields as Lua properties through getter and setter callback
/// pairs. A Lua read calls a get_ callback that pushes the field's current value; an assignment
/// calls a set_ callback that type-checks the new value and writes it into the static field.
/// Because the fields are static, every Lua reference to the class sees and changes the same shared
/// values. String fields are pushed with lua_pushstring and boolean ones with lua_pushboolean.
/// </summary>
public class PianoProject_PianoEventMessageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PianoProject.PianoEventMessage), typeof(UnityEngine.MonoBehaviour));
		// __eq lets Lua's == on two wrapped objects use the C# comparison below instead of plain
		// userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("MusicScore", get_MusicScore, set_MusicScore);
		L.RegVar("IsGameFinish", get_IsGameFinish, set_IsGameFinish);
		L.RegVar("ScoreFinal", get_ScoreFinal, set_ScoreFinal);
		L.RegVar("ScoreEndChar", get_ScoreEndChar, set_ScoreEndChar);
		L.RegVar("IsVictory", get_IsVictory, set_IsVictory);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Values are converted with ToObject rather than a checked read, then cast to
			// UnityEngine.Object.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MusicScore(System.IntPtr L)
	{
		try
		{
			// No argument check: the getter ignores the stack and pushes the current static value.
			LuaInterface.LuaDLL.lua_pushstring(L, PianoProject.PianoEventMessage.MusicScore);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsGameFinish(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, PianoProject.PianoEventMessage.IsGameFinish);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScoreFinal(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, PianoProject.PianoEventMessage.ScoreFinal);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScoreEndChar(System.IntPtr L)
	{
		try
		{
			// A string field, so it is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, PianoProject.PianoEventMessage.ScoreEndChar);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsVictory(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, PianoProject.PianoEventMessage.IsVictory);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MusicScore(System.IntPtr L)
	{
		try
		{
			// The new value is read from slot 2; a non-string raises a Lua error before the
			// assignment, leaving the field unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PianoProject.PianoEventMessage.MusicScore = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsGameFinish(System.IntPtr L)
	{
		try
		{
			// Reads slot 2 through a checked boolean read; the field is written only after that
			// read succeeds.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			PianoProject.PianoEventMessage.IsGameFinish = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ScoreFinal(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			PianoProject.PianoEventMessage.ScoreFinal = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ScoreEndChar(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PianoProject.PianoEventMessage.ScoreEndChar = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsVictory(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			PianoProject.PianoEventMessage.IsVictory = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
