namespace LuaFramework {
    /// <summary>
    /// The managers, for C# classes outside the framework and for Lua.
    /// </summary>
    public static class LuaHelper {
        public static PanelManager GetPanelManager() {
            return AppFacade.Instance.GetManager<PanelManager>("PanelManager");
        }

        public static ResourceManager GetResManager() {
            return AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
        }

        public static LuaManager GetLuaManager() {
            return AppFacade.Instance.GetManager<LuaManager>("LuaManager");
        }
    }
}
