// Stand-in of tolua#'s LuaInterface (the Lua binding plug-in, not available here): the Lua C API that
// the bindings call, over KeraLua's Lua 5.4. A C# function that Lua called never raises a Lua error
// itself (the longjmp would cross managed frames and hang the process): luaL_throw and
// toluaL_exception return an error marker and the message, and the Lua-side wrapper of every
// registered function raises the error.
using System;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        /// <summary>The first result of a C# function that failed; the second is the message.</summary>
        internal static readonly IntPtr ErrorMarker = Marshal.AllocHGlobal(1);

        internal static Lua Lua(IntPtr L) { return KeraLua.Lua.FromIntPtr(L); }

        public static int lua_gettop(IntPtr L) { return Lua(L).GetTop(); }
        public static void lua_pushnil(IntPtr L) { Lua(L).PushNil(); }
        public static void lua_pushboolean(IntPtr L, bool value) { Lua(L).PushBoolean(value); }
        public static void lua_pushnumber(IntPtr L, double value) { Lua(L).PushNumber(value); }
        public static void lua_pushinteger(IntPtr L, long value) { Lua(L).PushInteger(value); }
        public static void lua_pushstring(IntPtr L, string value)
        {
            if (value == null) Lua(L).PushNil();
            else Lua(L).PushBuffer(Encoding.UTF8.GetBytes(value));
        }
        public static int lua_isuserdata(IntPtr L, int idx) { return Lua(L).IsUserData(idx) ? 1 : 0; }
        public static bool lua_isnumber(IntPtr L, int idx) { return Lua(L).Type(idx) == LuaType.Number; }
        public static double lua_tonumber(IntPtr L, int idx) { return Lua(L).ToNumber(idx); }
        /// <summary>The string or number at idx as text (numbers are converted in place), else null.</summary>
        public static string lua_tostring(IntPtr L, int idx)
        {
            LuaType t = Lua(L).Type(idx);
            if (t != LuaType.String && t != LuaType.Number) return null;
            return Encoding.UTF8.GetString(Lua(L).ToBuffer(idx, false));
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            if (Lua(L).Type(idx) != LuaType.Number) throw ArgError(L, idx, "number");
            return Lua(L).ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (Lua(L).Type(idx) != LuaType.Boolean) throw ArgError(L, idx, "boolean");
            return Lua(L).ToBoolean(idx);
        }

        internal static LuaException ArgError(IntPtr L, int idx, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, Lua(L).TypeName(Lua(L).Type(idx))));
        }

        /// <summary>Makes the calling C# function fail with the message: returns the count of values to hand back.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua(L).PushLightUserData(ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }

        /// <summary>As luaL_throw with the exception's message, or with msg when the object the call was on is null.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string text = o == null && msg != null ? msg : e is LuaException ? e.Message : e.GetType().Name + ": " + e.Message;
            return luaL_throw(L, text);
        }
    }
}
