/// <summary>
/// Exposes static helpers of MyUtil to Lua as a library table named MyUtil: Register opens the
/// library, binds each Lua name to a private callback and closes it, so every RegFunction must stay
/// between BeginStaticLibs and EndStaticLibs. Each callback follows one pattern: check the exact
/// argument count, read and type-check arguments from their 1-based stack slots, call the matching
/// MyUtil method, push any result and return how many values it pushed. Any C# exception is caught
/// and turned into a Lua error instead of unwinding through native code.
/// </summary>
public class MyUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens a static library table; functions registered until EndStaticLibs become its
		// fields, reached from Lua as MyUtil.Name.
		L.BeginStaticLibs("MyUtil");
		// The string is the name Lua scripts call; renaming it breaks those scripts even though
		// the C# method keeps its name.
		L.RegFunction("GetNodePath", GetNodePath);
		L.RegFunction("CreateByLTPath", CreateByLTPath);
		L.RegFunction("FindTransform", FindTransform);
		L.RegFunction("FindTopTransform", FindTopTransform);
		L.RegFunction("FindTopTransformInScene", FindTopTransformInScene);
		L.RegFunction("FindTopTransformInDontDestroyScene", FindTopTransformInDontDestroyScene);
		L.RegFunction("GetDontDestroyScene", GetDontDestroyScene);
		L.RegFunction("FileExists", FileExists);
		L.RegFunction("StringToByteArr", StringToByteArr);
		L.RegFunction("ChangeMaterialGrey", ChangeMaterialGrey);
		L.RegFunction("ResetMaterialGrey", ResetMaterialGrey);
		L.RegFunction("ClearFolder", ClearFolder);
		L.RegFunction("DeleteFolder", DeleteFolder);
		L.RegFunction("DeleteFolderAndCreateDir", DeleteFolderAndCreateDir);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as a native callback matching the LuaCSFunction delegate,
	/// which ahead-of-time compiled platforms need so the Lua runtime can call it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNodePath(System.IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly one argument was passed, so a call with none or
			// with two fails before any C# work runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string o = MyUtil.GetNodePath(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			// The return value tells Lua how many results were pushed; here one string.
			return 1;
		}
		catch (System.Exception e)
		{
			// Converts the exception into a Lua error so it reaches the Lua caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateByLTPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LeanTweenPath arg0 = (LeanTweenPath)LuaInterface.ToLua.CheckObject<LeanTweenPath>(L, 1);
			LTSpline o = MyUtil.CreateByLTPath(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Transform o = MyUtil.FindTransform(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindTopTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Transform o = MyUtil.FindTopTransform(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindTopTransformInScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Scene is a struct, so it is read through StackTraits value checking rather than
			// CheckObject; the scene comes in slot 1 and the name in slot 2, hence two arguments.
			UnityEngine.SceneManagement.Scene arg0 = LuaInterface.StackTraits<UnityEngine.SceneManagement.Scene>.Check(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Transform o = MyUtil.FindTopTransformInScene(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindTopTransformInDontDestroyScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Transform o = MyUtil.FindTopTransformInDontDestroyScene(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDontDestroyScene(System.IntPtr L)
	{
		try
		{
			// Takes no arguments; passing any raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.SceneManagement.Scene o = MyUtil.GetDontDestroyScene();
			// PushValue is used because Scene is a value type, not a reference object.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FileExists(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = MyUtil.FileExists(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StringToByteArr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			byte[] o = MyUtil.StringToByteArr(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeMaterialGrey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Reads slot 1 through the non-generic CheckObject with an explicit type, which raises
			// a Lua error when the value is not a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			MyUtil.ChangeMaterialGrey(arg0);
			// Returns 0 because there is no result to push, so the Lua call yields nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetMaterialGrey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			MyUtil.ResetMaterialGrey(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearFolder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The path string is passed unchanged; an exception thrown by the folder operation
			// reaches Lua as an error through the catch below.
			MyUtil.ClearFolder(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DeleteFolder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			MyUtil.DeleteFolder(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DeleteFolderAndCreateDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			MyUtil.DeleteFolderAndCreateDir(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
