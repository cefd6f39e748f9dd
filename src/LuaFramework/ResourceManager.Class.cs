/*
 * Loads game assets either from AssetBundles described by a JSON index or, through
 * NoBundleResLoad, straight from Resources. BundleResLoad reads the lookup tables that InitBundle
 * fills, loads each bundle after its dependencies, and keeps a reference count per loaded bundle
 * in ab2abRef. Each sync or async load takes one reference on the bundle and its loaded
 * dependencies. It then hands the assets to a C# callback or a Lua function and gives the
 * reference back. A bundle whose count stays at zero and is not marked for caching is unloaded by
 * GcBundleRefInfo once OverTime seconds have passed. Async requests for the same bundle are queued
 * and served in order by one coroutine that runs on the owning ResourceManager.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Bundle-mode loader owned by a ResourceManager, which also runs its coroutines.
    /// </summary>
    public class BundleResLoad
    {
        public const string BdResDirName = "AssetBundles";
        public const string BdExt = ".ab";
        private ResourceManager resMgr;
        /// <summary>
        /// Keyed by bundle path as written in the index; gives each bundle's dependency list, file
        /// list, cache flag and encryption key.
        /// </summary>
        private SortedDictionary<string, BundleConfig> ab2abCfg = new SortedDictionary<string, BundleConfig>();  //每个Bundle的配置信息
        /// <summary>
        /// Keyed by a file's full asset path with extension; filled only for bundles whose path
        /// starts with "resources_" or "_resources_scenes_".
        /// </summary>
        private SortedDictionary<string, BundleConfig> file2abCfg = new SortedDictionary<string, BundleConfig>();  //文件在哪个Bundle中
        /// <summary>
        /// Maps "Assets/..." paths without extension to the stored path with extension, e.g.
        /// "Assets/Resources/Lua/main" to "Assets/Resources/Lua/main.bytes" when the index lists
        /// that file.
        /// </summary>
        private SortedDictionary<string, string> file2fileExt = new SortedDictionary<string, string>(); //不含后缀的文件名 --> 带后缀的文件名

        /// <summary>
        /// Every bundle currently in memory, keyed by bundle path; an entry exists from
        /// AddBundleRefInfo until GcBundleRefInfo or UnloadAssetBundle removes it.
        /// </summary>
        private SortedDictionary<string, BundleRefInfo> ab2abRef = new SortedDictionary<string, BundleRefInfo>();  //当前加载的一级Bundle对象
        /// <summary>
        /// Bundle paths whose entries get the cache flag, both when they are already loaded and
        /// when they are loaded later.
        /// </summary>
        private List<string> cacheList = new List<string>(); //需要cache的Bundle列表

        /// <summary>
        /// While a key is present, a coroutine is serving that bundle's requests, and new requests
        /// for it are appended instead of starting another.
        /// </summary>
        private SortedDictionary<string, List<LoadAssetRequest>> loadRequests = new SortedDictionary<string, List<LoadAssetRequest>> (); //异步加载的请求，Key是一级Bundle的abName

        public BundleResLoad(ResourceManager resMgr)
        {
            this.resMgr = resMgr;
        }

        /// <summary>
        /// Per-bundle state: a count of current users and the time the count last fell to zero or
        /// below.
        /// </summary>
        private class BundleRefInfo
        {
            public AssetBundle assetBundle;
            public BundleConfig abCfg;
            /// <summary>
            /// Counts the bundle itself plus each time it was reached as a dependency of a counted
            /// bundle.
            /// </summary>
            private int referencedCount;  //引用计数
            /// <summary>
            /// Time.time at which the count dropped to zero or below; 0 while the bundle is in use.
            /// </summary>
            private float unloadTime; //卸载时间，真正Unload的时间点
            private bool cache;
            /// <summary>
            /// Seconds a bundle must sit unused before GcBundleRefInfo may unload it; it is static,
            /// so all bundles share it.
            /// </summary>
            public static float OverTime = 60f;

            public BundleRefInfo(AssetBundle assetBundle, BundleConfig abCfg)
            {
                this.assetBundle = assetBundle;
                this.abCfg = abCfg;
                this.referencedCount = 0;
                this.unloadTime = 0f;
                this.cache = false;
            }

            /// <summary>
            /// Example: with count 1, AddRef(-1) at Time.time 100 makes the count 0 and records
            /// 100. A later AddRef(1) clears the time, so the wait starts over at the next release.
            /// A further negative call while already waiting keeps the first time.
            /// </summary>
            public void AddRef(int num)
            {
                this.referencedCount += num;
                if (referencedCount > 0)
                { //恢复Bundle就不卸载了
                    this.unloadTime = 0f;
                }
                else if (unloadTime == 0f)
                { //开始计时，过1分钟为真正Unload的时间点
                    this.unloadTime = Time.time;
                }
            }

            public void SetCache(bool enable)
            {
                cache = enable;
            }

            /// <summary>
            /// True only for an uncached bundle whose count is zero or below and whose release is
            /// more than OverTime ago: a bundle released at 100 first qualifies after 160.
            /// </summary>
            public bool EnableUnload()
            {
                if (!cache && this.referencedCount<=0 && Time.time - this.unloadTime > OverTime)
                {
                    return true;
                }
                return false;
            }
        }

        //添加bundle到缓存中
        private void AddBundleRefInfo(AssetBundle bundleObj, BundleConfig bundleCfg)
        {
            // The new entry starts at count 1 for the caller that loaded it; its dependencies are
            // counted by the load path that called this.
            BundleRefInfo refInfo = new BundleRefInfo(bundleObj, bundleCfg);
            // Add throws if the path is already present, so callers only load after finding no
            // entry.
            ab2abRef.Add(bundleCfg.path, refInfo);
            refInfo.AddRef(1);

            if (cacheList.Contains (bundleCfg.path)) {
                refInfo.SetCache (true);
            }
        }

        //gc检测bundle的引用情况，没有需要则卸载
        public void GcBundleRefInfo()
        {
            // Keys are gathered first because removing from ab2abRef while enumerating it would
            // break the enumeration.
            List<string> ablist = new List<string> ();
            foreach(KeyValuePair<string, BundleRefInfo> v in ab2abRef)
            {
                if ( v.Value.EnableUnload() )
                {
                    ablist.Add (v.Key);
                }
            }
            foreach (string abName in ablist) {
                BundleRefInfo refInfo = null;
                ab2abRef.TryGetValue(abName, out refInfo);
                // Unload(false) frees the bundle but keeps assets already loaded from it alive;
                // dependencies are judged on their own counts.
                refInfo.assetBundle.Unload (false);
                ab2abRef.Remove (abName);
            }
        }

        //卸载已加载的bundle，isThorough时连同从它加载的资源
        public void UnloadAssetBundle(string abName, bool isThorough)
        {
            BundleRefInfo refInfo = null;
            if (ab2abRef.TryGetValue(abName, out refInfo))
            {
                // Runs at once, ignoring the reference count and the cache flag; the bundle's
                // dependencies stay loaded.
                refInfo.assetBundle.Unload(isThorough);
                ab2abRef.Remove(abName);
            }
        }

        //Cache机制相关的处理
        public List<string> GetCacheBundleList()
        {
            // Returns the live list, so changes made by the caller affect which bundles get
            // cached.
            return cacheList;
        }

        public void AddCacheBundle(string bundlePath)
        {
            // Keeps the list free of duplicates, so the single Remove in RemoveCacheBundle clears
            // the path.
            if (!cacheList.Contains (bundlePath)) {
                cacheList.Add (bundlePath);
            }
            BundleRefInfo refInfo = null;
            if (ab2abRef.TryGetValue(bundlePath, out refInfo)) {
                // A cached bundle never passes EnableUnload, whatever its count.
                refInfo.SetCache (true); 
            }
        }

        public void RemoveCacheBundle(string bundlePath)
        {
            if(cacheList.Contains (bundlePath)) {
                // Later loads of this path no longer get the cache flag. The loaded entry is
                // cleared below and becomes unloadable once its count sits at zero for OverTime.
                cacheList.Remove (bundlePath);     
            }
            BundleRefInfo refInfo = null;
            if (ab2abRef.TryGetValue(bundlePath, out refInfo)) {
                refInfo.SetCache (false); 
            }
        }


        //资源所在的bundle，及其所有依赖的bundle，都进行引用计数。
        private void _AddRef(BundleRefInfo bundleRefInfo, int num)
        {
            // Recurses only through loaded dependencies and skips unloaded ones. A bundle
            // reachable by two dependency routes is counted once per route, and a release with -1
            // walks the same routes.
            List<string> depArr = _GetDependence(bundleRefInfo.abCfg.path);
            foreach(string depAbName in depArr)
            {
                BundleRefInfo depInfo = null;
                if (ab2abRef.TryGetValue(depAbName, out depInfo))
                {
                    _AddRef(depInfo, num);
                }
            }
            bundleRefInfo.AddRef(num);
        }

        //从abName开始广度优先遍历，找到所有间接依赖的bundle
        private List<string> _GetAllDependence(string abName)
        {
            // Starts with abName itself. The list grows while it is scanned, so each newly found
            // bundle is expanded in turn, and a bundle already present is not added again, which
            // stops cycles.
            List<string> retALst = new List<string>();
            retALst.Add(abName);
            for (int i = 0; i < retALst.Count; i++)
            {
                BundleConfig bdCfg = null;
                ab2abCfg.TryGetValue(retALst[i], out bdCfg);
                foreach (string dep in bdCfg.depArr)
                {
                    if (!retALst.Contains(dep))
                    {
                        retALst.Add(dep);
                    }
                }
            }
            return retALst;
        }
        private List<string> _GetDependence(string abName)
        {
            // Gives only direct dependencies; an unknown bundle gives an empty list.
            List<string> lst = new List<string>();
            BundleConfig bf = null;
            if (ab2abCfg.TryGetValue(abName, out bf))
            {
                lst.AddRange(bf.depArr);
            }
            return lst;
        }

        //路径是否是真实存在的
        public bool IsRealFilePath(string filePath)
        {
            bool ishas = false;
            // True only for files indexed in file2abCfg, that is, files from the "resources_" and
            // "_resources_scenes_" bundles.
            string filePathExtName = GetFilePathExtName(filePath);
            if (file2abCfg.ContainsKey(filePathExtName))
            {
                ishas = true;
            }
            return ishas;
        }

        //Load Lua，luaMgr会调用
        public byte[] GetLuaCodeByFilePath(string filePath)
        {
            // Returns null when the file is not indexed or its bundle could not be loaded.
            byte[] binaryCode = null;
            BundleConfig bundleCfg = null;
            string filePathExtName = GetFilePathExtName(filePath);
            if (file2abCfg.TryGetValue(filePathExtName, out bundleCfg))
            {
                BundleRefInfo refInfo = null;
                if (ab2abRef.TryGetValue(bundleCfg.path, out refInfo))
                {
                    // Takes a reference so the bundle stays counted while the text is read; a
                    // fresh load below gets its count of 1 from LoadAssetBundle instead.
                    _AddRef(refInfo, 1);
                }
                else
                {
                    LoadAssetBundle(bundleCfg.path);
                    ab2abRef.TryGetValue(bundleCfg.path, out refInfo);
                }
                if (null != refInfo)
                {
                    // The asset is looked up by the caller's path plus ".bytes", not by the
                    // resolved index path.
                    TextAsset assetObj = refInfo.assetBundle.LoadAsset<TextAsset>(filePath + ".bytes");
                    binaryCode = assetObj.bytes;
                    // Gives back the reference taken above, so a bundle loaded just for this call
                    // drops to zero and its unload wait begins.
                    _AddRef(refInfo, -1);
                }
            }
            return binaryCode;
        }

        private string GetFilePathExtName(string filePath)
        {
            string retName = string.Empty;
            string fpath = string.Empty;
            // Example: "_Resources/Scenes/Main" becomes "Assets/_Resources/Scenes/Main",
            // "Lua/main" becomes "Assets/Resources/Lua/main", and a path already under "Assets/"
            // is kept as it is.
            if (filePath.StartsWith("_Resources/Scenes"))
            {
                fpath = "Assets/" + filePath;
            }
            else if (filePath.StartsWith("Assets/"))
            {
                fpath = filePath;
            }
            else
            {
                fpath = "Assets/Resources/" + filePath;
            }

            // Returns the indexed path with extension, or string.Empty when the path is not in the
            // index.
            if (!file2fileExt.TryGetValue(fpath, out retName))
            {
                retName = string.Empty;
            }
            return retName;
        }
        /**
         * 检查是否有AssetBundle，如果文件分属多个Bundle则有问题
         * filePathArr: 每个文件对象的完整路径
         * fileNameArr: 每个文件对象的文件名，不带扩展名
         */
        public string CheckAssetBundle(string[] filePathArr, out string[] fileNameArr)
        {
            string retABName = string.Empty;
            // Every entry of fileNameArr is resolved, so the bundle loader gets indexed paths for
            // all inputs.
            fileNameArr = new string[filePathArr.Length];
            for (int i = 0; i < filePathArr.Length; i++)
            {
                BundleConfig bundleCfg = null;
                fileNameArr[i] = GetFilePathExtName(filePathArr[i]);

                if (file2abCfg.TryGetValue(fileNameArr[i], out bundleCfg))
                {
                    // Only the first path decides the bundle; the others are resolved but their
                    // bundles are not compared. An empty result sends callers to the Resources
                    // fallback.
                    if (retABName == string.Empty && i == 0)
                    {
                        retABName = bundleCfg.path;
                    }
                }
            }
            return retABName;
        }

        //Load 解析 bytes
        [NoToLua]
        public void InitBundle(Action initOK)
        {
            // In DevelopMode the tables are left as they are and only initOK runs.
            if (!AppConst.DevelopMode)
            {
                // Cleared so a second call rebuilds the index instead of throwing on duplicate
                // keys.
                this.ab2abCfg.Clear();
                this.file2abCfg.Clear();
                this.file2fileExt.Clear();

                string jsonPath = AppConst.PersistentDataPath + "/AssetBundles" + "/abres.bytes";
                string jsonString = File.ReadAllText(jsonPath);
                jsonString = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(jsonString));
                BundleConfigFile bdCfgFile = LitJson.JsonMapper.ToObject<BundleConfigFile>(jsonString);

                // The resource version from the index file is stored in Config under "resVer".
                Config.SetConfig("resVer", bdCfgFile.resVer);
                List<BundleConfig> bundleCfgLst = bdCfgFile.bdCfgList;
                foreach (BundleConfig bundleCfg in bundleCfgLst)
                {
                    // Add throws on a repeated bundle path or, below, on a repeated file path.
                    this.ab2abCfg.Add(bundleCfg.path, bundleCfg);
                    // Only these bundles have their files indexed, so only their assets can be
                    // found by path; other bundles are reached as dependencies or by bundle name.
                    if (bundleCfg.path.StartsWith("resources_") || bundleCfg.path.StartsWith("_resources_scenes_"))
                    {
                        foreach(string file in bundleCfg.fileArr)
                        {
                            this.file2abCfg.Add(file, bundleCfg);
                            string filenoe = file.Replace(Path.GetExtension(file), string.Empty);
                            this.file2fileExt.Add(filenoe, file);
                        }
                    }

                    if (bundleCfg.cache)
                    {
                        // Marks the bundle for caching before it is ever loaded; AddBundleRefInfo
                        // applies the flag when it is loaded.
                        this.AddCacheBundle(bundleCfg.path);
                    }
                }
            }
            // Runs in both modes, after the tables are built.
            if (initOK != null)
                initOK();
        }

        //load scenes
        public void LoadSceneBundleSync(string filePath, Action<bool> cbFun)
        {
            BundleConfig bundleCfg = null;
            string filePathExtName = GetFilePathExtName(filePath);
            // When the scene file is not indexed, cbFun is not called at all.
            if (file2abCfg.TryGetValue(filePathExtName, out bundleCfg))
            {
                BundleRefInfo refInfo = null;
                if (ab2abRef.TryGetValue(bundleCfg.path, out refInfo))
                {
                    _AddRef(refInfo, 1);
                }
                else
                {
                    // A load failure leaves refInfo null, and the callback then gets false.
                    LoadAssetBundle(bundleCfg.path);
                    ab2abRef.TryGetValue(bundleCfg.path, out refInfo);
                }

                bool hasBundle = false;
                if (null != refInfo)
                {
                    hasBundle = true;
                    // The temporary reference is given back before the callback, so afterwards the
                    // bundle is held only by other references, its cache flag and the OverTime
                    // wait.
                    _AddRef(refInfo, -1);
                }
                cbFun(hasBundle);
            }
        }

        //load asset 同步
        public void LoadAssetSync(string abName, string[] assetNames, Type[] assetTypes, Action<UnityEngine.Object[]> sharpFun)
        {
            _LoadAssetSync(abName, assetNames, assetTypes, sharpFun, null);
        }
        public void LoadAssetSync(string abName, string[] assetNames, Type[] assetTypes, LuaFunction luaFun)
        {
            _LoadAssetSync(abName, assetNames, assetTypes, null, luaFun);
        }
        /// <summary>
        /// The overloads above set exactly one of sharpFun and luaFun. assetTypes must be at least
        /// as long as assetNames, and a null type loads the asset by name with any type.
        /// </summary>
        private void _LoadAssetSync(string abName, string[] assetNames, Type[] assetTypes, Action<UnityEngine.Object[]> sharpFun, LuaFunction luaFun)
        {
            BundleRefInfo refInfo = null;
            if (ab2abRef.TryGetValue(abName, out refInfo))
            {
                _AddRef(refInfo, 1);
            }
            else
            {
                // A bundle loaded here starts with count 1 for this call, and its dependencies are
                // counted too.
                LoadAssetBundle(abName);
                ab2abRef.TryGetValue(abName, out refInfo);
            }
            if (null != refInfo)
            {
                List<UnityEngine.Object> resultObjArr = new List<UnityEngine.Object>();
                AssetBundle ab = refInfo.assetBundle;
                for (int i = 0; i < assetNames.Length; i++)
                {
                    string assetPath = assetNames[i];
                    Type assetType = assetTypes[i];
                    UnityEngine.Object asset = null;
                    if (null != assetType)
                    {
                        asset = ab.LoadAsset(assetPath, assetType);
                    }
                    else {
                        asset = ab.LoadAsset(assetPath);
                    }
                    // A missing asset adds null, so the results stay aligned with assetNames.
                    resultObjArr.Add(asset);
                }

                if (null != sharpFun)
                {
                    sharpFun(resultObjArr.ToArray());
                    sharpFun = null;
                }

                if (luaFun != null)
                {
                    // The Lua function is called once with the results and then disposed.
                    luaFun.Call<object>(resultObjArr.ToArray());
                    luaFun.Dispose();
                    luaFun = null;
                }
                // The reference is released only on success; when the bundle failed to load,
                // neither callback runs.
                _AddRef(refInfo,-1);
            }
        }

        private AssetBundle _LoadAssetBundle(string bundlePath, string aesKey)
        {
            AssetBundle assetBundle = null;
            // A non-empty key means the file is stored encrypted: it is read whole into memory,
            // decrypted with MyAesEncryptor and loaded from the bytes. Otherwise Unity reads it
            // straight from disk.
            if (aesKey.Length > 0)
            {
                FileStream abFileS = new FileStream(bundlePath, System.IO.FileMode.Open);
                byte[] bPtr = new byte[abFileS.Length];
                abFileS.Read(bPtr, 0, bPtr.Length);
                abFileS.Close();

                MyAesEncryptor aesEn = new MyAesEncryptor(aesKey);
                byte[] bDecrypt = aesEn.Decrypt(bPtr);
                assetBundle = AssetBundle.LoadFromMemory(bDecrypt);
            }
            else
            {
                assetBundle = AssetBundle.LoadFromFile(bundlePath);
            }
            return assetBundle;
        }

        private void LoadAssetBundle(string abName)
        {
            // Dependencies are loaded before the bundle itself, recursing depth first, so their
            // assets are in memory when this bundle's assets reference them.
            List<string> depArrList = _GetDependence(abName);
            foreach (string depName in depArrList)
            {
                BundleRefInfo depInfo = null;
                if (ab2abRef.TryGetValue(depName, out depInfo))
                {
                    // An already loaded dependency is counted with its own dependencies, as the
                    // release counts them down. A missing one is loaded, which gives it and its
                    // dependencies their count of 1.
                    _AddRef(depInfo, 1);
                }
                else
                {
                    LoadAssetBundle(depName);
                }
            }

            BundleConfig bundleCfg = null;
            ab2abCfg.TryGetValue(abName, out bundleCfg);
            // Bundles are read from the "AssetBundles" folder under the persistent data path,
            // named by their index path.
            string bundlePath = AppConst.PersistentDataPath + "/AssetBundles/" + abName;

            AssetBundle bundleObj =  _LoadAssetBundle(bundlePath,bundleCfg.encrypt);
            if (bundleObj != null)
            {
                AddBundleRefInfo(bundleObj, bundleCfg);
            }
            else
            {
                // No entry is made, so the callers' TryGetValue leaves refInfo null; dependencies
                // counted above keep their references.
                UnityEngine.Debug.LogError("****** bundle 文件不存在! " + abName);
            }
        }

        //load asset 异步
        public void LoadAssetAsync(string abName, string[] assetNames, Type[] assetTypes, Action<UnityEngine.Object[]> sharpFun)
        {
            _LoadAssetAsync(abName, assetNames, assetTypes, sharpFun, null);
        }
        public void LoadAssetAsync(string abName, string[] assetNames, Type[] assetTypes, LuaFunction luaFun)
        {
            _LoadAssetAsync(abName, assetNames, assetTypes, null, luaFun);
        }
        private void _LoadAssetAsync(string abName, string[] assetNames, Type[] assetTypes, Action<UnityEngine.Object[]> sharpFun, LuaFunction luaFun)
        {
            // The request carries both callback slots, but the overloads fill only one.
            LoadAssetRequest request = new LoadAssetRequest();
            request.assetNames = assetNames;
            request.assetTypes = assetTypes;
            request.luaFunc = luaFun;
            request.sharpFunc = sharpFun;

            List<LoadAssetRequest> requestLst = null;
            if (!loadRequests.TryGetValue(abName, out requestLst))
            {
                requestLst = new List<LoadAssetRequest>();
                requestLst.Add(request);
                loadRequests.Add(abName, requestLst);
                // The first request for a bundle starts the coroutine; later ones only join the
                // list while it runs.
                resMgr.StartCoroutine(OnLoadAsset(abName));
            }
            else
            {
                requestLst.Add(request);
            }
        }

        private IEnumerator OnLoadAsset(string abName)
        {
            BundleRefInfo refInfo = null;
            if (ab2abRef.TryGetValue(abName, out refInfo))
            {
                // Counts the same way as the sync path: take a reference on a loaded bundle, or
                // load it, which gives it count 1.
                _AddRef(refInfo, 1);
            }
            else
            {
                // Waits for the nested coroutine to finish, including its dependency waits.
                yield return resMgr.StartCoroutine(OnLoadAssetBundle(abName));
                ab2abRef.TryGetValue(abName, out refInfo);
            }

            if (null != refInfo)
            {
                List<LoadAssetRequest> loadList = null;
                if (loadRequests.TryGetValue(abName, out loadList))
                {
                    // Count is read on every pass, so requests appended during the yields below
                    // are served in this same run.
                    for (int i = 0; i < loadList.Count; i++)
                    {
                        string[] assetNames = loadList[i].assetNames;
                        Type[] assetTypes = loadList[i].assetTypes;

                        List<UnityEngine.Object> resultObjArr = new List<UnityEngine.Object>();
                        AssetBundle ab = refInfo.assetBundle;
                        for (int j = 0; j < assetNames.Length; j++)
                        {
                            string assetPath = assetNames[j];
                            Type assetType = assetTypes[j];

                            AssetBundleRequest request = null;

                            if (null != assetType)
                            {
                                request = ab.LoadAssetAsync(assetPath, assetType);
                            }
                            else {
                                request = ab.LoadAssetAsync(assetPath);
                            }

                            // Assets load one at a time: each request is awaited before the next
                            // one starts.
                            yield return request;
                            resultObjArr.Add(request.asset);
                        }

                        if (loadList[i].sharpFunc != null)
                        {
                            loadList[i].sharpFunc(resultObjArr.ToArray());
                            loadList[i].sharpFunc = null;
                        }

                        if (loadList[i].luaFunc != null)
                        {
                            loadList[i].luaFunc.Call<object>(resultObjArr.ToArray());
                            loadList[i].luaFunc.Dispose();
                            loadList[i].luaFunc = null;
                        }
                    } //end for
                }
                // Released once, after all queued requests are served.
                _AddRef(refInfo,-1);
            }
            // Removed even when the bundle failed to load, so those requests are dropped without
            // callbacks; the next request starts a fresh coroutine.
            loadRequests.Remove(abName);
        }

        private IEnumerator OnLoadAssetBundle(string abName)
        {
            // Async counterpart of LoadAssetBundle: only the dependency handling spans frames, and
            // the bundle file itself is loaded synchronously at the end.
            List<string> depList = _GetDependence(abName);
            foreach (string depName in depList)
            {
                BundleRefInfo depInfo = null;
                if (ab2abRef.TryGetValue(depName, out depInfo))
                {
                    _AddRef(depInfo, 1);
                }
                else
                {
                    // A dependency with its own pending request is loaded by that request, which
                    // avoids a second AddBundleRefInfo for the same path; this waits for it and
                    // counts it.
                    if (!loadRequests.ContainsKey(depName))
                    {
                        yield return resMgr.StartCoroutine(OnLoadAssetBundle(depName));
                    }
                    else
                    {
                        // Polls once per frame until the dependency appears in ab2abRef or its
                        // request is finished.
                        while (!ab2abRef.TryGetValue(depName, out depInfo) && loadRequests.ContainsKey(depName))
                        {
                            yield return null;
                        }
                        // Null when the other request ended without loading the dependency, which
                        // then gets no reference.
                        if (depInfo != null)
                        {
                            _AddRef(depInfo, 1);
                        }
                    }
                }
            }

            BundleConfig bundleCfg = null;
            ab2abCfg.TryGetValue(abName, out bundleCfg);
            string bundlePath = AppConst.PersistentDataPath +  "/AssetBundles/" + abName;

            AssetBundle bundleObj = _LoadAssetBundle(bundlePath, bundleCfg.encrypt);
            if (bundleObj != null)
            {
                AddBundleRefInfo(bundleObj, bundleCfg);
            }
            else
            {
                UnityEngine.Debug.LogError("****** bundle 文件不存在! " + abName);
            }
        }
    }

    //没有使用AssetBundle的资源加载
    class NoBundleResLoad
    {
        private ResourceManager m_ResMgr;
        /// <summary>
        /// All async requests share one key, so they form a single queue served in order by one
        /// coroutine.
        /// </summary>
        private Dictionary<string, List<LoadAssetRequest>> m_LoadRequests = new Dictionary<string, List<LoadAssetRequest>>();

        public NoBundleResLoad(ResourceManager mgr)
        {
            m_ResMgr = mgr;
        }

        //Load without bundle
        public void LoadAssetSync(string[] assetPaths, Type[] assetTypes, Action<UnityEngine.Object[]> sharpFun)
        {
            _LoadAssetSync(assetPaths, assetTypes, sharpFun, null);
        }
        public void LoadAssetSync(string[] assetPaths, Type[] assetTypes, LuaFunction func)
        {
            _LoadAssetSync(assetPaths, assetTypes, null, func);
        }
        /// <summary>
        /// Uses Resources.Load with paths relative to a Resources folder and without extension; a
        /// missing asset gives null in the results.
        /// </summary>
        private void _LoadAssetSync(string[] assetPaths, Type[] assetTypes, Action<UnityEngine.Object[]> sharpFun, LuaFunction luaFunc)
        {
            List<UnityEngine.Object> retObjArr = new List<UnityEngine.Object>();
            for (int i = 0; i < assetPaths.Length; i++)
            {
                string assetPath = assetPaths[i];
                Type assetType = assetTypes[i];
                UnityEngine.Object asset = null;
                if (null != assetType)
                {
                    asset = UnityEngine.Resources.Load(assetPath, assetType);
                }
                else {
                    asset = UnityEngine.Resources.Load(assetPath);
                }
                retObjArr.Add(asset);
            }

            if (null != sharpFun)
            {
                sharpFun(retObjArr.ToArray());
                sharpFun = null;
            }
            if (luaFunc != null)
            {
                luaFunc.Call<object>(retObjArr.ToArray());
                luaFunc.Dispose();
                luaFunc = null;
            }
        }

        public void LoadAssetAsync(string[] assetPaths, Type[] assetTypes, Action<UnityEngine.Object[]> action)
        {
            LoadAssetAsync(assetPaths, assetTypes, action, null);
        }
        public void LoadAssetAsync(string[] assetPaths, Type[] assetTypes, LuaFunction func)
        {
            LoadAssetAsync(assetPaths, assetTypes, null, func);
        }
        private void LoadAssetAsync(string[] assetPaths, Type[] assetTypes, Action<UnityEngine.Object[]> action, LuaFunction func)
        {
            string abName = "NoBundleMode";

            LoadAssetRequest req = new LoadAssetRequest();
            req.assetNames = assetPaths;
            req.assetTypes = assetTypes;
            req.luaFunc = func;
            req.sharpFunc = action;

            List<LoadAssetRequest> requestLst = null;
            if (!m_LoadRequests.TryGetValue(abName, out requestLst))
            {
                requestLst = new List<LoadAssetRequest>();
                requestLst.Add(req);
                m_LoadRequests.Add(abName, requestLst);
                // Only the first request starts the coroutine; later ones are appended and served
                // in order by it.
                m_ResMgr.StartCoroutine(OnLoadAsset(abName));
            }
            else {
                requestLst.Add(req);
            }
        }
        private IEnumerator OnLoadAsset(string abName)
        {
            List<LoadAssetRequest> loadList = null;
            if (!m_LoadRequests.TryGetValue(abName, out loadList))
            {
                m_LoadRequests.Remove(abName);
                yield break;
            }
            // Count is read on each pass, so requests added during the yields are served before
            // the key is removed.
            for (int i = 0; i < loadList.Count; i++)
            {
                string[] assetNames = loadList[i].assetNames;
                Type[] assetTypes = loadList[i].assetTypes;

                List<UnityEngine.Object> resultObjArr = new List<UnityEngine.Object>();
                for (int j = 0; j < assetNames.Length; j++)
                {
                    string assetPath = assetNames[j];
                    Type assetType = assetTypes[j];

                    ResourceRequest request = null;
                    if (null != assetType)
                    {
                        request = Resources.LoadAsync(assetPath, assetType);
                    }
                    else {
                        request = Resources.LoadAsync(assetPath);
                    }
                    yield return request;

                    resultObjArr.Add(request.asset);
                }

                if (loadList[i].sharpFunc != null)
                {
                    loadList[i].sharpFunc(resultObjArr.ToArray());
                    loadList[i].sharpFunc = null;
                }
                if (loadList[i].luaFunc != null)
                {
                    loadList[i].luaFunc.Call<object>(resultObjArr.ToArray());
                    loadList[i].luaFunc.Dispose();
                    loadList[i].luaFunc = null;
                }
            } //end for
            m_LoadRequests.Remove(abName);
        }
    }
}
