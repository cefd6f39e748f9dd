namespace LuaFramework {
    /// <summary>
    /// The game's facade: StartUp builds the "GameManager" object with its managers.
    /// </summary>
    public class AppFacade : Facade {
        private static AppFacade _instance;

        public static AppFacade Instance {
            get {
                if (_instance == null) {
                    _instance = new AppFacade();
                }
                return _instance;
            }
        }

        /// <summary>
        /// GameManager comes last: its Awake starts the game with the other managers in place.
        /// </summary>
        public void StartUp() {
            RegisterCommand(NetworkManager.DispatchMessage, typeof(SocketCommand));
            AddManager<ResourceManager>("ResourceManager");
            AddManager<LuaManager>("LuaManager");
            AddManager<PanelManager>("PanelManager");
            AddManager<SoundManager>("SoundManager");
            AddManager<NetworkManager>("NetworkManager");
            AddManager<GameManager>("GameManager");
        }
    }
}
