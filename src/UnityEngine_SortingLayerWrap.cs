/// <summary>
/// Exposes Unity's SortingLayer struct to Lua. Register must be called on a LuaState to open a
/// class table, attach static functions, a New constructor, a tostring metamethod and read-only
/// properties, and then close it with EndClass. Each callback reads its arguments from the Lua
/// stack at the given pointer, calls the matching Unity member, pushes one result and returns 1.
/// Managed exceptions are caught and passed to toluaL_exception so they are reported to Lua as
/// errors.
/// </summary>
public class UnityEngine_SortingLayerWrap
{
    public UnityEngine_SortingLayerWrap()
    {
    }
    /// <summary>
    /// Each RegVar is given null as its setter, so id, name, value and layers can be read from Lua
    /// but not assigned.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.SortingLayer), null);
        L.RegFunction("GetLayerValueFromID", GetLayerValueFromID);
        L.RegFunction("GetLayerValueFromName", GetLayerValueFromName);
        L.RegFunction("NameToID", NameToID);
        L.RegFunction("IDToName", IDToName);
        L.RegFunction("IsValid", IsValid);
        // New pushes a default SortingLayer, with every field zero, because the struct is created
        // without arguments.
        L.RegFunction("New", _CreateUnityEngine_SortingLayer);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("id", get_id, null);
        L.RegVar("name", get_name, null);
        L.RegVar("value", get_value, null);
        L.RegVar("layers", get_layers, null);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a LuaCSFunction callback, so native Lua code can
    /// call it under ahead-of-time compilation.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUnityEngine_SortingLayer(System.IntPtr L)
    {
        LuaInterface.ToLua.PushValue(L, new UnityEngine.SortingLayer());
        // The return value tells Lua how many results were pushed, here the one new struct.
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetLayerValueFromID(System.IntPtr L)
    {
        try
        {
            // Requires exactly one argument before anything is read from the stack.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // luaL_checknumber raises a Lua error for a non-number, and the int cast truncates
            // toward zero, so 3.9 becomes layer ID 3.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            int o = UnityEngine.SortingLayer.GetLayerValueFromID(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetLayerValueFromName(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // CheckString rejects an argument that cannot be read as a string.
            string arg0 = LuaInterface.ToLua.CheckString(L, 1);
            int o = UnityEngine.SortingLayer.GetLayerValueFromName(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int NameToID(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 1);
            int o = UnityEngine.SortingLayer.NameToID(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IDToName(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            string o = UnityEngine.SortingLayer.IDToName(arg0);
            // Pushes the name returned by Unity for this ID.
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsValid(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            bool o = UnityEngine.SortingLayer.IsValid(arg0);
            // Pushes a Lua boolean rather than a number, so scripts can test the result directly.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_id(System.IntPtr L)
    {
        // o is declared outside the try so the catch can pass it to toluaL_exception, which can
        // then report a nil receiver with the given message.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // When the receiver is nil, ToObject returns null and this unboxing cast throws, which
            // sends control to the catch with o still null.
            UnityEngine.SortingLayer obj = (UnityEngine.SortingLayer)o;
            int ret = obj.id;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_name(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.SortingLayer obj = (UnityEngine.SortingLayer)o;
            string ret = obj.name;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_value(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.SortingLayer obj = (UnityEngine.SortingLayer)o;
            // value is read from the boxed copy that was taken from the stack.
            int ret = obj.value;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index value on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_layers(System.IntPtr L)
    {
        try
        {
            // layers is static, so no receiver is read from the stack, and Push converts the
            // returned array for Lua.
            LuaInterface.ToLua.Push(L, UnityEngine.SortingLayer.layers);
            return 1;
        }
        catch (System.Exception e)
        {
            // No receiver exists here, so the plain exception overload without a nil message is
            // used.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
