/*
 * Front end for asset and scene loading, reachable from C# and Lua. Awake creates the bundle
 * loader and the Resources loader, so no load works before Awake has run. Each load strips
 * extensions, then goes to the Resources loader in DevelopMode. Otherwise it asks the bundle
 * loader which bundle holds the first path and falls back to Resources when none does. Sync calls
 * return their results by capturing the callback's array, which works because the sync loaders
 * call back before returning.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

using LuaInterface;

namespace LuaFramework
{
    public class ResourceManager : Manager
    {
        [NoToLua]
        public BundleResLoad bundleResLoad;
        private NoBundleResLoad nobundleResLoad;

        void Awake()
        {
            bundleResLoad = new BundleResLoad(this);
            nobundleResLoad = new NoBundleResLoad(this);
        }

        // constants
        public string BdResDirName { get { return BundleResLoad.BdResDirName; } }


        /// <summary>
        /// On mobile platforms the URL prefix has three slashes, elsewhere two, placed before the
        /// persistent data path.
        /// </summary>
        public static string GetRelativePath()
        {
            if (Application.isMobilePlatform)
                return "file:///" + AppConst.PersistentDataPath;
            return "file://" + AppConst.PersistentDataPath;
        }

        //初始化AssetBundles
        [NoToLua]
        public void InitBundle(Action initOK)
        {
            bundleResLoad.InitBundle(initOK);
        }

        //移除路径扩展名
        private void RemoveExtension(ref string[] assetPaths)
        {
            // Changes the caller's array elements in place, e.g. "Prefabs/Hero.prefab" becomes
            // "Prefabs/Hero"; entries without an extension are left alone.
            for (int i = 0; i < assetPaths.Length; i++)
            {
                if (Path.HasExtension(assetPaths[i]))
                {
                    assetPaths[i] = assetPaths[i].Remove(assetPaths[i].LastIndexOf("."));
                }
            }
        }

        public void UnloadAssetBundle(string abName, bool isThorough = false)
        {
            bundleResLoad.UnloadAssetBundle(abName, isThorough);
        }

        //load asset 异步
        [NoToLua]
        public void LoadAssetAsync(string[] assetPaths, System.Type[] assetTypes, System.Action<UnityEngine.Object[]> func)
        {
            RemoveExtension(ref assetPaths);

            if (AppConst.DevelopMode)
            {
                nobundleResLoad.LoadAssetAsync(assetPaths, assetTypes, func);
            }
            else
            {
                string[] fileNameArr = null;
                // abName is empty unless the first path is indexed; fileNameArr then holds the
                // full indexed paths that the bundle loader uses as asset names.
                string abName = bundleResLoad.CheckAssetBundle(assetPaths, out fileNameArr);
                if (abName.Length > 0)
                {
                    bundleResLoad.LoadAssetAsync(abName, fileNameArr, assetTypes, func);
                }
                else
                {
                    nobundleResLoad.LoadAssetAsync(assetPaths, assetTypes, func);
                }
            }
        }

        public void LoadAssetAsync(string[] assetPaths, LuaFunction func)
        {
            // All types are null, so each asset is loaded by name with any type.
            Type[] types = new Type[assetPaths.Length];
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = null;
            }
            LoadAssetAsync(assetPaths, types, func);
        }

        //load asset 异步
        public void LoadAssetAsync(string[] assetPaths, Type[] assetTypes, LuaFunction func)
        {
            RemoveExtension(ref assetPaths);
            
            if (AppConst.DevelopMode)
            {
                nobundleResLoad.LoadAssetAsync(assetPaths, assetTypes, func);
            }
            else
            {
                string[] fileNameArr = null;
                string abName = bundleResLoad.CheckAssetBundle(assetPaths, out fileNameArr);

                if (abName.Length > 0)
                {
                    bundleResLoad.LoadAssetAsync(abName, fileNameArr, assetTypes, func);
                }
                else
                {
                    // Outside DevelopMode, the Lua path logs the first asset path whenever it
                    // falls back to Resources.
                    Debug.LogError("***************" + assetPaths[0]);
                    nobundleResLoad.LoadAssetAsync(assetPaths, assetTypes, func);
                }
            }
        }

        //load asset 同步
        [NoToLua]
        public void LoadAssetSync(string[] assetPaths, System.Type[] assetTypes, System.Action<UnityEngine.Object[]> sharpFun)
        {
            RemoveExtension(ref assetPaths);

            if (AppConst.DevelopMode)
            {
                nobundleResLoad.LoadAssetSync(assetPaths, assetTypes, sharpFun);
            }
            else
            {
                string[] fileNameArr = null;
                string abName = bundleResLoad.CheckAssetBundle(assetPaths, out fileNameArr);
                if (abName.Length > 0)
                {
                    bundleResLoad.LoadAssetSync(abName, fileNameArr, assetTypes, sharpFun);
                }
                else
                {
                    nobundleResLoad.LoadAssetSync(assetPaths, assetTypes, sharpFun);
                }
            }
        }

        public UnityEngine.Object[] LoadAssetSync(string[] assetPaths)
        {
            UnityEngine.Object[] retArr = null;
            Type[] types = new Type[assetPaths.Length];
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = null;
            }
            Action<UnityEngine.Object[]> onLoadAssetBundle = (UnityEngine.Object[] uobjArr) => {
                retArr = uobjArr;
            };

            LoadAssetSync(assetPaths, types, onLoadAssetBundle);
            // Still null when the callback never ran, e.g. when the bundle failed to load.
            return retArr;
        }

        public UnityEngine.Object[] LoadAssetSync(string[] assetPaths, Type[] assetTypes)
        {
            UnityEngine.Object[] retArr = null;
 
            Action<UnityEngine.Object[]> onLoadAssetBundle = (UnityEngine.Object[] uobjArr) => {
                retArr = uobjArr;
            };

            LoadAssetSync(assetPaths, assetTypes, onLoadAssetBundle);
            return retArr;
        }

        public AsyncOperation LoadSceneAsync(string sceneName)
        {
            return this.LoadSceneAsync(sceneName, UnityEngine.SceneManagement.LoadSceneMode.Single);
        }

        public AsyncOperation LoadSceneAsync(string scenePath, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            // Example: "Assets/_Resources/Scenes/Main.unity" gives scenePath
            // "_Resources/Scenes/Main" and sceneName "Main"; the bundle loader then looks up
            // "Assets/_Resources/Scenes/Main".
            scenePath = scenePath.Replace("Assets/", String.Empty).Replace(".unity", String.Empty);
            string sceneName = Path.GetFileNameWithoutExtension(scenePath);

            bool isAdditive = true;
            if (mode == UnityEngine.SceneManagement.LoadSceneMode.Single)
            {
                isAdditive = false;
            }
            if (AppConst.DevelopMode)
            {
                return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, isAdditive ? UnityEngine.SceneManagement.LoadSceneMode.Additive
                    : UnityEngine.SceneManagement.LoadSceneMode.Single);
            }
            else
            {
                AsyncOperation retAO = null;
                // The callback runs synchronously inside LoadSceneBundleSync and loads the scene
                // whether or not the bundle was found.
                bundleResLoad.LoadSceneBundleSync(scenePath, (bundle) => {
                    retAO = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, isAdditive ? UnityEngine.SceneManagement.LoadSceneMode.Additive
                    : UnityEngine.SceneManagement.LoadSceneMode.Single);
                });
                // Null only when the scene file is not indexed and the callback never ran; the
                // scene is then loaded by name alone.
                if (retAO == null)
                {
                    retAO = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, isAdditive ? UnityEngine.SceneManagement.LoadSceneMode.Additive
                    : UnityEngine.SceneManagement.LoadSceneMode.Single);
                }
                return retAO;
            }
        }

        public void GcBundle()
        {
            // Unloads the bundles that EnableUnload allows; nothing in this class calls it.
            bundleResLoad.GcBundleRefInfo();
        }
        public void AddCacheBundle(string bdName)
        {
            // Marks a bundle path so GcBundle never unloads it, whether it is loaded now or later.
            bundleResLoad.AddCacheBundle(bdName);
        }
        public void RemoveCacheBundle(string bdName)
        {
            bundleResLoad.RemoveCacheBundle(bdName);
        }
    } //end ResourceManager
} //end namespace
