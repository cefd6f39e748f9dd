/// <summary>
/// Exposes SharedGameObject to Lua as a class whose base is the SharedVariable&lt;GameObject&gt;
/// binding, adding a constructor and a __tostring metamethod. Register opens the class with its
/// base type, adds the functions, then closes it. New builds an instance only when called with no
/// arguments.
/// </summary>
public class BehaviorDesigner_Runtime_SharedGameObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(BehaviorDesigner.Runtime.SharedGameObject), typeof(BehaviorDesigner.Runtime.SharedVariable<UnityEngine.GameObject>));
		L.RegFunction("New", _CreateBehaviorDesigner_Runtime_SharedGameObject);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBehaviorDesigner_Runtime_SharedGameObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Any argument, even nil, makes the stack count nonzero and raises the ctor error.
			if (count == 0)
			{
				BehaviorDesigner.Runtime.SharedGameObject obj = new BehaviorDesigner.Runtime.SharedGameObject();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BehaviorDesigner.Runtime.SharedGameObject.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
