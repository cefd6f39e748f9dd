/*
 * Exposes the instance callbacks of UnityEngine.Playables.PlayableBehaviour to Lua scripts through
 * the ToLua binding layer. Register must run first: it opens a Lua class table for the type, binds
 * each callback name to a static wrapper, and closes the table. Each wrapper then works the same
 * way when Lua calls it: it checks the stack size, reads the receiver from slot 1 and the typed
 * arguments from the following slots, calls the real method, and returns how many values it left
 * on the Lua stack.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_PlayableBehaviourWrap
{
	/// <summary>
	/// Every RegFunction call must sit between BeginClass and EndClass, because they add entries to
	/// the class table that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing System.Object as the base type sets the inheritance that Lua uses for this
		// class; the null third argument adds no extra metatable.
		L.BeginClass(typeof(UnityEngine.Playables.PlayableBehaviour), typeof(System.Object), null);
		L.RegFunction("OnGraphStart", new LuaCSFunction(OnGraphStart));
		L.RegFunction("OnGraphStop", new LuaCSFunction(OnGraphStop));
		L.RegFunction("OnPlayableCreate", new LuaCSFunction(OnPlayableCreate));
		L.RegFunction("OnPlayableDestroy", new LuaCSFunction(OnPlayableDestroy));
		L.RegFunction("OnBehaviourDelay", new LuaCSFunction(OnBehaviourDelay));
		L.RegFunction("OnBehaviourPlay", new LuaCSFunction(OnBehaviourPlay));
		L.RegFunction("OnBehaviourPause", new LuaCSFunction(OnBehaviourPause));
		L.RegFunction("PrepareData", new LuaCSFunction(PrepareData));
		L.RegFunction("PrepareFrame", new LuaCSFunction(PrepareFrame));
		L.RegFunction("ProcessFrame", new LuaCSFunction(ProcessFrame));
		L.RegFunction("Clone", new LuaCSFunction(Clone));
		// The shared ToLua.op_ToString handler is registered as __tostring, so Lua's tostring on a
		// PlayableBehaviour goes through it.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, because the Lua runtime calls these
	/// wrappers through a function pointer rather than through managed code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGraphStart(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so a Lua call such as
			// behaviour:OnGraphStart(playable) fills exactly 2 stack slots; any other count raises
			// an error before anything is read.
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold a PlayableBehaviour instance; CheckObject raises a Lua error for a
			// value of another type.
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			// StackTraits<Playable>.Check reads the Playable struct value from slot 2 and raises
			// an error if the slot holds the wrong type.
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			obj.OnGraphStart(arg0);
			// Returning 0 tells Lua that the call pushed no results.
			return 0;
		}
		catch (Exception e)
		{
			// The managed exception is turned into a Lua error here, so it never crosses the
			// native boundary unhandled.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGraphStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			obj.OnGraphStop(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayableCreate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			obj.OnPlayableCreate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayableDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			obj.OnPlayableDestroy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBehaviourDelay(IntPtr L)
	{
		try
		{
			// The frame callbacks take a Playable and a FrameData, so the receiver plus two
			// arguments gives 3 slots.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			// Slot 3 must convert to a FrameData struct; the same check pattern as slot 2 applies.
			UnityEngine.Playables.FrameData arg1 = StackTraits<UnityEngine.Playables.FrameData>.Check(L, 3);
			obj.OnBehaviourDelay(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBehaviourPlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			UnityEngine.Playables.FrameData arg1 = StackTraits<UnityEngine.Playables.FrameData>.Check(L, 3);
			obj.OnBehaviourPlay(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBehaviourPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			UnityEngine.Playables.FrameData arg1 = StackTraits<UnityEngine.Playables.FrameData>.Check(L, 3);
			obj.OnBehaviourPause(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrepareData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			UnityEngine.Playables.FrameData arg1 = StackTraits<UnityEngine.Playables.FrameData>.Check(L, 3);
			obj.PrepareData(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrepareFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			UnityEngine.Playables.FrameData arg1 = StackTraits<UnityEngine.Playables.FrameData>.Check(L, 3);
			obj.PrepareFrame(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ProcessFrame(IntPtr L)
	{
		try
		{
			// ProcessFrame takes one more argument than the other frame callbacks, so it needs 4
			// slots: receiver, Playable, FrameData and a third value.
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			UnityEngine.Playables.Playable arg0 = StackTraits<UnityEngine.Playables.Playable>.Check(L, 2);
			UnityEngine.Playables.FrameData arg1 = StackTraits<UnityEngine.Playables.FrameData>.Check(L, 3);
			// Unlike the typed slots, ToVarObject accepts any Lua value and converts it to an
			// object, so this slot is not type-checked before the call.
			System.Object arg2 = ToLua.ToVarObject(L, 4);
			obj.ProcessFrame(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Playables.PlayableBehaviour obj = (UnityEngine.Playables.PlayableBehaviour)ToLua.CheckObject<UnityEngine.Playables.PlayableBehaviour>(L, 1);
			// Clone returns a plain object, so the result is pushed without casting it back to
			// PlayableBehaviour.
			System.Object o = obj.Clone();
			// ToLua.Push picks the Lua representation from the object's runtime type.
			ToLua.Push(L, o);
			// Returning 1 tells Lua that the cloned object is the single result on the stack.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
