using UnityEngine;

namespace LuaFramework {
    public static class Util {
        /// <summary>
        /// Calls the Lua function module.func with the arguments and returns its results, or null
        /// when Lua is not running.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaManager luaMgr = LuaHelper.GetLuaManager();
            if (luaMgr == null) return null;
            return luaMgr.CallFunction(module + "." + func, args);
        }

        /// <summary>
        /// Frees unused assets, then collects C# and Lua garbage.
        /// </summary>
        public static void ClearMemory() {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            LuaInterface.LuaState lua = LuaManager.GetLuaState();
            if (lua != null) {
                lua.Collect();
            }
        }
    }
}
