/*
 * Gives subclasses cached access to the managers the facade holds by name. Each property asks
 * AppFacade.Instance on its first read and keeps the answer. It asks again only while the cached
 * value is still null.
 */
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Base of managers and views: reaches the managers that the facade holds by name.
    /// </summary>
    public class Base : MonoBehaviour {
        private LuaManager m_LuaMgr;
        private ResourceManager m_ResMgr;
        private NetworkManager m_NetMgr;

        protected AppFacade facade {
            get { return AppFacade.Instance; }
        }

        protected LuaManager LuaManager {
            get {
                // Unity's equality makes this true both before the manager is added and after it
                // is destroyed, so a manager added later is still found by the next read.
                if (m_LuaMgr == null) {
                    m_LuaMgr = facade.GetManager<LuaManager>("LuaManager");
                }
                return m_LuaMgr;
            }
        }

        protected ResourceManager ResManager {
            get {
                if (m_ResMgr == null) {
                    m_ResMgr = facade.GetManager<ResourceManager>("ResourceManager");
                }
                return m_ResMgr;
            }
        }

        protected NetworkManager NetManager {
            get {
                if (m_NetMgr == null) {
                    m_NetMgr = facade.GetManager<NetworkManager>("NetworkManager");
                }
                return m_NetMgr;
            }
        }
    }
}
