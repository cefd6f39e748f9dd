/// <summary>
/// Exposes the JPushCom MonoBehaviour to Lua through ToLua: Register declares the class, then binds
/// each Lua-visible name to a static callback. The callbacks read the arguments from the Lua stack,
/// forward them to JPushCom, and return how many values they pushed back. The five handlers that
/// take a string are called as methods: stack slot 1 holds the JPushCom and slot 2 holds the
/// string. Init and the instance property work on static members instead. Each callback catches any
/// exception and hands it to ToLua, so a C# failure becomes a Lua error.
/// </summary>
public class JPushComWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua look up inherited members on the parent
		// wrapper. Every RegFunction and RegVar call must come before EndClass closes the class
		// table.
		L.BeginClass(typeof(JPushCom), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(JPushComWrap.Init));
		L.RegFunction("OnReceiveNotification", new LuaInterface.LuaCSFunction(JPushComWrap.OnReceiveNotification));
		L.RegFunction("OnReceiveMessage", new LuaInterface.LuaCSFunction(JPushComWrap.OnReceiveMessage));
		L.RegFunction("OnOpenNotification", new LuaInterface.LuaCSFunction(JPushComWrap.OnOpenNotification));
		L.RegFunction("OnJPushTagOperateResult", new LuaInterface.LuaCSFunction(JPushComWrap.OnJPushTagOperateResult));
		L.RegFunction("OnJPushAliasOperateResult", new LuaInterface.LuaCSFunction(JPushComWrap.OnJPushAliasOperateResult));
		// Lua's == on two JPushCom userdata runs this callback instead of comparing raw userdata.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(JPushComWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Reading instance from Lua runs get_instance, and assigning it runs set_instance.
		// Together they bind the static field as a property.
		L.RegVar("instance", new LuaInterface.LuaCSFunction(JPushComWrap.get_instance), new LuaInterface.LuaCSFunction(JPushComWrap.set_instance));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(System.IntPtr L)
	{
		int result;
		try
		{
			// Init is static, so it must be called with no arguments at all. A call with any
			// argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			JPushCom.Init();
			result = 0;
		}
		catch (System.Exception e)
		{
			// The exception becomes a Lua error. The value ToLua returns is passed back unchanged
			// as this callback's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnReceiveNotification(System.IntPtr L)
	{
		int result;
		try
		{
			// With colon syntax, such as obj:OnReceiveNotification(s), the count is 2: the object
			// and the string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if slot 1 is not a JPushCom. Nothing past this line
			// runs in that case.
			JPushCom jPushCom = (JPushCom)LuaInterface.ToLua.CheckObject<JPushCom>(L, 1);
			// CheckString raises an error if slot 2 cannot be read as a string.
			string text = LuaInterface.ToLua.CheckString(L, 2);
			jPushCom.OnReceiveNotification(text);
			// Zero means no values go back to Lua.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnReceiveMessage(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			JPushCom jPushCom = (JPushCom)LuaInterface.ToLua.CheckObject<JPushCom>(L, 1);
			string text = LuaInterface.ToLua.CheckString(L, 2);
			jPushCom.OnReceiveMessage(text);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnOpenNotification(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			JPushCom jPushCom = (JPushCom)LuaInterface.ToLua.CheckObject<JPushCom>(L, 1);
			string text = LuaInterface.ToLua.CheckString(L, 2);
			jPushCom.OnOpenNotification(text);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnJPushTagOperateResult(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			JPushCom jPushCom = (JPushCom)LuaInterface.ToLua.CheckObject<JPushCom>(L, 1);
			string message = LuaInterface.ToLua.CheckString(L, 2);
			jPushCom.OnJPushTagOperateResult(message);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnJPushAliasOperateResult(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			JPushCom jPushCom = (JPushCom)LuaInterface.ToLua.CheckObject<JPushCom>(L, 1);
			string message = LuaInterface.ToLua.CheckString(L, 2);
			jPushCom.OnJPushAliasOperateResult(message);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool flag = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, flag);
			// One boolean was pushed, so the callback reports a single return value.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_instance(System.IntPtr L)
	{
		int result;
		try
		{
			// Pushes whatever JPushCom.instance holds, including a null value.
			LuaInterface.ToLua.Push(L, JPushCom.instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_instance(System.IntPtr L)
	{
		int result;
		try
		{
			// The new value is read from stack slot 2. Unlike the method wrappers, the argument
			// count is not checked first.
			JPushCom instance = (JPushCom)LuaInterface.ToLua.CheckObject<JPushCom>(L, 2);
			JPushCom.instance = instance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
