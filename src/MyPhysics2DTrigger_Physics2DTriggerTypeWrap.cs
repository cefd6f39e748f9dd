/*
 * Registers the enum with a Lua state as a table of two read-only fields plus IntToEnum. It also
 * installs the Check and Push hooks that ToLua's generic code calls for this type. With those
 * hooks, C# methods taking or returning the enum can be called from Lua.
 */
using LuaInterface;

/// <summary>
/// Lua binding for the MyPhysics2DTrigger.Physics2DTriggerType enum, which scripts pass to
/// AddListener and RemoveListener.
/// </summary>
public class MyPhysics2DTrigger_Physics2DTriggerTypeWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginEnum(typeof(MyPhysics2DTrigger.Physics2DTriggerType));
        L.RegVar("TriggerEnter", get_TriggerEnter, null);
        L.RegVar("TriggerExit", get_TriggerExit, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
        // These hooks are used outside this table too, wherever a bound method's argument or
        // result has this enum type.
        LuaInterface.TypeTraits<MyPhysics2DTrigger.Physics2DTriggerType>.Check = CheckType;
        LuaInterface.StackTraits<MyPhysics2DTrigger.Physics2DTriggerType>.Push = Push;
    }

    static void Push(System.IntPtr L, MyPhysics2DTrigger.Physics2DTriggerType arg)
    {
        LuaInterface.ToLua.Push(L, arg);
    }

    static bool CheckType(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(MyPhysics2DTrigger.Physics2DTriggerType), L, pos);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TriggerEnter(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, MyPhysics2DTrigger.Physics2DTriggerType.TriggerEnter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TriggerExit(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, MyPhysics2DTrigger.Physics2DTriggerType.TriggerExit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // lua_tonumber gives 0 for a non-number, and the int cast truncates, so IntToEnum(1.7)
        // pushes the value 1. An enum cast does not check the value, so any integer passes
        // through.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        MyPhysics2DTrigger.Physics2DTriggerType o = (MyPhysics2DTrigger.Physics2DTriggerType)arg0;
        LuaInterface.ToLua.Push(L, o);
        return 1;
    }
}
