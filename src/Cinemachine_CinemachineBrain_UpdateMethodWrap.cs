/*
 * Exposes the Cinemachine brain's UpdateMethod enum to Lua as a table of read-only values plus an
 * IntToEnum converter, then installs check and push hooks so generic marshalling code can handle
 * this enum type.
 */
using LuaInterface;

public class Cinemachine_CinemachineBrain_UpdateMethodWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginEnum(typeof(Cinemachine.CinemachineBrain.UpdateMethod));
        // Passing null as the setter leaves each enum value readable but not assignable from Lua.
        L.RegVar("FixedUpdate", get_FixedUpdate, null);
        L.RegVar("LateUpdate", get_LateUpdate, null);
        L.RegVar("SmartUpdate", get_SmartUpdate, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
        // These hooks are set only when Register runs.
        LuaInterface.TypeTraits<Cinemachine.CinemachineBrain.UpdateMethod>.Check = CheckType;
        LuaInterface.StackTraits<Cinemachine.CinemachineBrain.UpdateMethod>.Push = Push;
    }

    static void Push(System.IntPtr L, Cinemachine.CinemachineBrain.UpdateMethod arg)
    {
        LuaInterface.ToLua.Push(L, arg);
    }

    static bool CheckType(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(Cinemachine.CinemachineBrain.UpdateMethod), L, pos);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FixedUpdate(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, Cinemachine.CinemachineBrain.UpdateMethod.FixedUpdate);
        // The return value counts the results left on the Lua stack, here the single pushed enum
        // value.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LateUpdate(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, Cinemachine.CinemachineBrain.UpdateMethod.LateUpdate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SmartUpdate(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, Cinemachine.CinemachineBrain.UpdateMethod.SmartUpdate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // Casting the number to int truncates toward zero, so 1.9 becomes 1.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        Cinemachine.CinemachineBrain.UpdateMethod o = (Cinemachine.CinemachineBrain.UpdateMethod)arg0;
        LuaInterface.ToLua.Push(L, o);
        return 1;
    }
}
