/*
 * Creates, finds and destroys UI panels kept as children of one shared root transform. A
 * path-based load goes through ResManager.LoadAssetSync, instantiates the prefab under the root,
 * renames it to the prefab name and raises its canvas sorting order. Lookup and closing then match
 * the last path segment against that child name. An optional handler is called after each
 * path-based load.
 */
using System;
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    public class PanelManager : Manager {
        /// <summary>
        /// Static, so one counter is shared by every instance: each canvas panel adds 100 and
        /// NextSortNum adds 1, so from 0 the first panel gets 100, NextSortNum then returns 101,
        /// and the next panel gets 201.
        /// </summary>
        private static int _sortNum = 0;

        public delegate void PanelHandler(string path, GameObject gmObj);
        private PanelHandler _callbackHandler;

        private Transform _parent;
        public Transform Parent {
            get {
                if (_parent == null) {
                    // The leading slash limits the search to a root-level object.
                    var go = GameObject.Find("/UIRoot");
                    if (!go) {
                        go = new GameObject("UIRoot");
                        var cam = go.AddComponent<Camera>();
                        // Clearing only depth lets this camera, at depth 1, draw UI-layer objects
                        // over cameras of lower depth.
                        cam.clearFlags = CameraClearFlags.Depth;
                        cam.cullingMask = LayerMask.GetMask("UI");
                        cam.orthographic = true;
                        cam.depth = 1;
                        cam.orthographicSize = 3.6f;
                    }
                    _parent = go.transform;
                }
                return _parent;
            }
        }

        void Awake() {
            // Reading Parent here forces the root to exist and keeps it, with all open panels,
            // across scene loads.
            DontDestroyOnLoad(Parent);
        }

        public static int NextSortNum {
            get {
                _sortNum++;
                return _sortNum;
            }
        }

        public GameObject CreatePanel(string assetPath, bool force) {
            // With force set, the open-panel check is skipped, so a second child with the same
            // name can appear and name lookups find only one of them.
            if (force) {
                return _CreatePanelByPath(assetPath);
            } else {
                return CreatePanel(assetPath);
            }
        }

        /// <summary>
        /// 创建面板，如果已经存在，返回该面板
        /// </summary>
        public GameObject CreatePanel(string assetPath) {
            GameObject gmObj = IsOpenPanel(assetPath);
            if (gmObj != null) {
                return gmObj;
            }

            return _CreatePanelByPath(assetPath);
        }

        [NoToLua]
        public GameObject CreatePanel(GameObject prefab) {
            return _CreatePanelByPrefab(prefab);
        }

        private GameObject _CreatePanelByPath(string assetPath) {
            //这个GameObject就是面板
            GameObject instObj = null;

            // instObj is only set inside this callback, so the returned value and the handler
            // argument depend on the callback having run before this call returns.
            ResManager.LoadAssetSync(new string[] { assetPath }, new Type[] { typeof(GameObject) }, (objs) => {
                if (objs[0] == null) {
                    Debug.LogFormat("*********文件 {0} 不存在", assetPath);
                    return;
                }

                //instObj就是面板GameObject，这里就实例化出结果
                GameObject prefab = (GameObject)objs[0];
                instObj = _CreatePanelByPrefab(prefab);
            });

            // Called even when the asset was missing, in which case instObj is still null.
            if (_callbackHandler != null) {
                _callbackHandler(assetPath, instObj);
            }

            return instObj;
        }

        private GameObject _CreatePanelByPrefab(GameObject prefab) {
            string panelName = prefab.name;

            //将预设的名字保存下来（默认是带了（clone）后缀、原预设的名字供找路径使用）
            Vector3 pos = Vector3.one;
            Quaternion qua = Quaternion.Euler(Vector3.zero);
            // The position is in world space, so the panel sits at (1, 1, 1) with no rotation
            // whatever the root's transform.
            GameObject obj = GameObject.Instantiate(prefab, pos, qua, Parent);
            // Dropping the "(Clone)" suffix is what lets ClosePanel and IsOpenPanel find the panel
            // by its prefab name.
            obj.name = panelName;
            
            Canvas canvas = obj.GetComponent<Canvas>();
            if (canvas) {
                if (canvas.renderMode == RenderMode.WorldSpace) {
                    // World-space canvases use the main camera; all other modes use the root's own
                    // camera.
                    canvas.worldCamera = Camera.main;
                }
                else {
                    canvas.worldCamera = Parent.GetComponent<Camera>();
                }
                _sortNum += 100;
                canvas.sortingOrder = _sortNum;
            }

            return obj;
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        public void ClosePanel(string assetPath) {
            //根据resPath截取预设的名字（pane?.prefab）由于prefab的名字与panel的名字我做了相同设置，就直接用prefab的名字得到子物体
            string prefabName = assetPath.Substring(assetPath.LastIndexOf("/") + 1);
            // Find looks only at direct children; for "UI/Login/LoginPanel" the name is
            // "LoginPanel", and a path without "/" uses the whole string, since -1 + 1 is 0.
            Transform transPanel = Parent.Find(prefabName);
            if (transPanel == null) {
                return;
            }

            // Destroyed at once, so a later IsOpenPanel in the same frame no longer finds it.
            DestroyImmediate(transPanel.gameObject);
        }

        public void CloseAllPanel() {
            // Iterating backwards keeps the remaining indices valid while each immediate destroy
            // shrinks the child count.
            for (int i = Parent.childCount - 1; i >= 0; i--) {
                DestroyImmediate(Parent.GetChild(i).gameObject);
            }
        }

        public GameObject IsOpenPanel(string assetPath) {
            string prefabName = assetPath.Substring(assetPath.LastIndexOf("/") + 1);
            Transform transPanel = Parent.Find(prefabName);
            return transPanel != null ? transPanel.gameObject : null;
        }

        public void SetPanelHandler() {
            // Clears the handler so later loads call nothing.
            this._callbackHandler = null;
        }

        /// <summary>
        /// 加载面板之后的回调
        /// </summary>
        /// <param name="handler"></param>
        public void SetPanelHandler(PanelHandler handler) {
            this._callbackHandler = handler;
        }
    }
}
