using System;

namespace LuaFramework {
    /// <summary>
    /// One asynchronous load: the assets asked for and the callback that gets them.
    /// </summary>
    public class LoadAssetRequest {
        public string[] assetNames;
        public Type[] assetTypes;
        public LuaInterface.LuaFunction luaFunc;
        public Action<UnityEngine.Object[]> sharpFunc;
    }
}
