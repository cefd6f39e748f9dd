/*
 * Native-facing delegate signatures and constants for a Lua runtime: functions called with a state
 * pointer, garbage-collector option codes, and debug hook event kinds.
 */
using System;
using AOT;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);
    
    public enum LuaGCOptions
    {
        LUA_GCSTOP,
        LUA_GCRESTART,
        LUA_GCCOLLECT,
        LUA_GCCOUNT,
        LUA_GCCOUNTB,
        LUA_GCSTEP,
        LUA_GCSETPAUSE,
        LUA_GCSETSTEPMUL
    }

    public enum LuaHookFlag
    {
        LUA_HOOKCALL,
        LUA_HOOKRET,
        LUA_HOOKLINE,
        LUA_HOOKCOUNT,
        LUA_HOOKTAILRET,
    }

    //lua调试接口
    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);
}
