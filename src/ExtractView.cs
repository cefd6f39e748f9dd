/*
 * Shows an extraction screen driven by a Lua script and copies the files listed in extract.txt
 * from StreamingAssets into the persistent data path. CreateUI picks the prefab and the Lua source
 * and stores them in statics. It uses Resources and the project's Lua file in develop mode,
 * otherwise the asset bundle if it exists, otherwise Resources. It then adds this component, whose
 * Awake runs that Lua code and forwards Unity lifecycle calls to the returned Lua table.
 * StartExtract runs the copy coroutine, which reports progress through the Lua OnExtract function.
 * SetExtractResult fires the callback given to CreateUI the first time it is called.
 */
using UnityEngine;
using System.Collections;
using LuaFramework;
using LuaInterface;
using UnityEngine.UI;
using System.IO;
using MarchingBytes;
using System.Collections.Generic;
//-----------------------------------------------------------------
[DisallowMultipleComponent]
public class ExtractView : View
{
    //缓存状态
    public const string ExtractFile = "extract.txt";
    /// <summary>
    /// Static guard, so the end callback runs on the first SetExtractResult call only.
    /// </summary>
    static bool _extractEnd = false;
    static System.Action _OnExtractEnd;

    //界面代码
    public const string BundlePath = "resources_extract.ab";

    const string PrefabName = "ExtractView";
    public const string LuaName = "ExtractResource";
    /// <summary>
    /// Awake reads this, so CreateUI must assign it before it adds the component.
    /// </summary>
    static string _luaCode = string.Empty;
    /// <summary>
    /// Static so that OnDestroy can unload the bundle that CreateUI opened.
    /// </summary>
    [NoToLua] static AssetBundle assetBundle = null;

    LuaTable luaClsInst = null;
    LuaFunction luaAwake = null;
    LuaFunction luaStart = null;
    LuaFunction luaOnDestroy = null;
    LuaFunction luaUpdate = null;
    LuaFunction luaOnExtract = null;

    [NoToLua]
    public static ExtractView CreateUI(System.Action extractEnd)
    {
        _OnExtractEnd = extractEnd;
        _luaCode = string.Empty;
        GameObject prefab = null;
        if (AppConst.DevelopMode)
        {
            prefab = (GameObject)Resources.Load("Extract/ExtractView", typeof(GameObject));
            string path = Application.dataPath + "/_Scripts/Lua/Extract/ExtractResource.lua";
            _luaCode = File.ReadAllText(path);
        }
        else
        {
            string bundlepath = AppConst.PersistentDataPath + "/AssetBundles/" + BundlePath;
            if (File.Exists(bundlepath))
            {
                assetBundle = AssetBundle.LoadFromFile(bundlepath);
                prefab = assetBundle.LoadAsset<GameObject>(PrefabName);
                TextAsset asset = assetBundle.LoadAsset<TextAsset>(LuaName);
                _luaCode = asset.text;
            }
            else
            {
                prefab = (GameObject)Resources.Load("Extract/ExtractView", typeof(GameObject));
                TextAsset asset = Resources.Load<TextAsset>("Extract/ExtractResource");
                _luaCode = asset.text;
            }
        }

        PanelManager manager = LuaHelper.GetPanelManager();
        GameObject go = manager.CreatePanel(prefab);
        return go.AddComponent<ExtractView>();
    }

    void Awake()
    {
        // The chunk returns a string that is used as the name of the table to fetch. That table is
        // passed as self to every Lua lifecycle function.
        string ret = LuaManager.DoString<string>(_luaCode, "_Scripts/Lua/Extract/ExtractResource.lua");
        luaClsInst = LuaManager.GetLuaState().GetTable(ret, true);

        // A function the script does not define stays null, and its Unity callback then does
        // nothing.
        luaAwake = luaClsInst.GetLuaFunction("Awake");
        luaStart = luaClsInst.GetLuaFunction("Start");
        luaUpdate = luaClsInst.GetLuaFunction("Update");
        luaOnDestroy = luaClsInst.GetLuaFunction("OnDestroy");
        luaOnExtract = luaClsInst.GetLuaFunction("OnExtract");

        if (luaAwake != null)
        {
            luaAwake.Call(luaClsInst, this.transform);
        }
    }

    void Start()
    {
        if (luaStart != null)
        {
            luaStart.Call(luaClsInst);
        }
    }

    void Update()
    {
        if (luaUpdate != null)
        {
            luaUpdate.Call(luaClsInst);
        }
    }

    void OnDestroy()
    {
        if (luaOnDestroy != null)
        {
            luaOnDestroy.Call(luaClsInst);
        }
        if (assetBundle != null)
        {
            // Unload(true) also destroys the objects loaded from the bundle, including the prefab
            // and the Lua text asset.
            assetBundle.Unload(true);
        }
        // Each Lua reference is disposed and cleared so that no handle to the Lua state outlives
        // the component.
        if (luaAwake != null)
        {
            luaAwake.Dispose();
            luaAwake = null;
        }
        if (luaStart != null)
        {
            luaStart.Dispose();
            luaStart = null;
        }
        if (luaUpdate != null)
        {
            luaUpdate.Dispose();
            luaUpdate = null;
        }
        if (luaOnDestroy != null)
        {
            luaOnDestroy.Dispose();
            luaOnDestroy = null;
        }
        if (luaOnExtract != null)
        {
            luaOnExtract.Dispose();
            luaOnExtract = null;
        }
        if (luaClsInst != null)
        {
            luaClsInst.Dispose();
            luaClsInst = null;
        }
    }

    public void StartExtract()
    {
        StartCoroutine(ExtractResources());
    }

    IEnumerator ExtractResources()
    {
        //清空老的数据
        if (Directory.Exists(AppConst.PersistentDataPath))
        {
            MyUtil.ClearFolder(AppConst.PersistentDataPath);
        }
        else
        {
            Directory.CreateDirectory(AppConst.PersistentDataPath);
        }

        //读取资源列表
        string fileText = "{}";
        string filePath = Application.streamingAssetsPath + "/" + ExtractFile;
        // On Android, StreamingAssets is inside the package and cannot be read with File APIs, so
        // WWW is used there. Other platforms read the file directly.
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(filePath);
            yield return www;
            if (www.isDone)
            {
                fileText = www.text;
            }
            www.Dispose();
        }
        else
        {
            fileText = File.ReadAllText(filePath);
        }
        //avoid error "write a byte array only when it is Editing or Preplay mode"
        yield return new WaitForEndOfFrame();

        //再拷贝资源
        List<string> fileArr = LitJson.JsonMapper.ToObject<List<string>>(fileText);
        // Entries are relative paths under StreamingAssets, and the same relative path is used
        // under the persistent folder.
        for (int i = 0; i < fileArr.Count; i++)
        {
            string file = fileArr[i];
            string srcPath = Application.streamingAssetsPath + "/" + file;
            string detPath = AppConst.PersistentDataPath + "/" + file;
            // Nested entries need their parent folder, e.g. "a/b/c.ab" needs "a/b". A missing
            // folder is created, and in an existing folder any old target file is deleted first.
            string dir = Path.GetDirectoryName(detPath);
            if (Directory.Exists(dir))
            {
                if (File.Exists(detPath))//目标文件若存在，先删除
                {
                    File.Delete(detPath);
                }
            }
            else
            {
                Directory.CreateDirectory(dir);
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(srcPath);
                yield return www;
                if (www.isDone)
                {
                    File.WriteAllBytes(detPath, www.bytes);
                }
                www.Dispose();
            }
            else
            {
                File.Copy(srcPath, detPath, true);
            }
            //更新
            if (luaOnExtract != null)
            {
                // i is zero-based. With 3 files, the progress calls get 0, 1 and 2 out of 3, and
                // the call after the loop passes 3 of 3.
                luaOnExtract.Call(luaClsInst, file, i, fileArr.Count);
            }
            // Waits one frame per file so that the Lua UI can redraw between copies.
            yield return 0;
        }
        // The list is written only after every entry has been copied.
        File.WriteAllText(AppConst.PersistentDataPath + "/" + ExtractFile, fileText);
        if (luaOnExtract != null)
        {
            luaOnExtract.Call(luaClsInst, ExtractFile, fileArr.Count, fileArr.Count);
        }
    }

    public void SetExtractResult(bool success)
    {
        // Only the first call runs the callback, and the success flag does not change that.
        if (_extractEnd == false)
        {
            _extractEnd = true;
            _OnExtractEnd();
        }
    }

}
