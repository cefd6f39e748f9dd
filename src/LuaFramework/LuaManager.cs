using System.Collections;
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Owns the Lua state and the loader that reads Lua files for it.
    /// </summary>
    public class LuaManager : Manager {
        private static LuaState lua;
        private LuaLoader loader;

        /// <summary>
        /// The running Lua state, or null before OnLoadPreType and after Close.
        /// </summary>
        public static LuaState GetLuaState() {
            return lua;
        }

        /// <summary>
        /// Makes the state and binds C# into it, so the startup views can run their scripts.
        /// </summary>
        public IEnumerator OnLoadPreType() {
            loader = new LuaLoader();
            loader.AddSearchPath(Application.dataPath + "/_LuaFramework/Lua");
            loader.AddSearchPath(Application.dataPath + "/_LuaFramework/ToLua/Lua");
            loader.AddSearchPath(Application.dataPath + "/_Scripts/Lua");
            lua = new LuaState();
            LuaBinder.Bind(lua);
            DelegateFactory.Init();
            yield return null;
        }

        public void InitStart() {
            lua.Start();
        }

        public void DoFile(string filename) {
            lua.DoFile(filename);
        }

        public T DoString<T>(string chunk, string chunkName) {
            return lua.DoString<T>(chunk, chunkName);
        }

        /// <summary>
        /// Calls a Lua function by its dotted name; null when there is none.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args) {
            LuaFunction func = lua.GetFunction(funcName, false);
            if (func == null) {
                return null;
            }
            object[] ret = func.LazyCall(args);
            func.Dispose();
            return ret;
        }

        public LuaFunction GetFunction(string funcName) {
            return lua.GetFunction(funcName, false);
        }

        public void Close() {
            if (lua != null) {
                lua.Dispose();
                lua = null;
            }
            loader = null;
        }
    }
}
