// Stand-in of tolua#'s LuaInterface (the Lua binding plug-in, not available here): its settings.
namespace LuaInterface
{
    public static class LuaConst
    {
        /// <summary>Opens the socket library in new Lua states.</summary>
        public static bool openLuaSocket = false;
        /// <summary>Connects the remote Lua debugger; there is none here.</summary>
        public static bool openLuaDebugger = false;
    }
}
