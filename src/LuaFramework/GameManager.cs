/*
 * Boots the game. On Awake it keeps itself alive across scenes, disables screen sleep, applies the
 * frame rate, initializes config and starts a startup coroutine. That coroutine preloads Lua
 * types, then waits until the extract view has finished and the start video has ended. It then
 * shows the update view, whose callback loads asset bundles and finally runs Main.lua. On destroy
 * it notifies Lua, removes its children and closes networking and Lua.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    public class GameManager : Manager {
        void Awake() {
            Init();
        }

        /// <summary>
        /// 初始化游戏管理器
        /// </summary>
        void Init() {
            DontDestroyOnLoad(gameObject);  //防止销毁自己

            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = AppConst.GameFrameRate;

            Config.Init();
            StartCoroutine(CheckInit());
        }

        public IEnumerator CheckInit()
        {
            yield return StartCoroutine(LuaManager.OnLoadPreType());
            bool extract = false;
            ExtractView extView = null;
            // extView is assigned before the callback can use it to destroy its own object.
            extView = ExtractView.CreateUI(() =>
            {
                Debug.Log("unity ExtractView complete");
                extract = true;
                Destroy(extView.gameObject);
            });
            // Polls once per frame; if either flag never turns true, the coroutine never leaves
            // this loop.
            while (true)
            {
                if (extract && StartVideo.playEnd)
                {
                    Debug.Log("unity StartVideo complete");

                    break;
                }

                yield return null;
            }

            UpdateView uptView = null;
            uptView = UpdateView.CreateUI(() =>
            {
                Debug.Log("unity UpdateView complete");
                // Lua start-up waits until bundle initialization reports completion.
                ResManager.InitBundle(() => { OnInitialize(); });
                Destroy(uptView.gameObject);
            });
        }

        void OnInitialize() {
            LuaManager.InitStart();
            LuaManager.DoFile("Main.lua");                //加载游戏
        }

        void OnDestroy() {
            // Called before LuaManager.Close below so Lua can still run its shutdown function.
            LuaManager.CallFunction("GameOverFun");
            // Counts down because DestroyImmediate removes each child at once, which would shift
            // the indices of a forward loop.
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                DestroyImmediate(transform.GetChild(i).gameObject);
            }

            if (NetManager != null)
            {
                NetManager.Unload();
            }

            if (LuaManager != null)
            {
                LuaManager.Close();
            }
            Debug.Log("~GameManager was destroyed");
        }
    }
}
