/*
 * Shows an update panel whose behaviour lives in a Lua script. CreateUI stores a completion
 * callback and loads the panel prefab and script text from Resources, a project file or an asset
 * bundle. It then builds the panel through PanelManager and attaches this component. Awake runs
 * the script and looks up its class table and methods; Unity's Start, Update and OnDestroy are
 * then forwarded to them. The other public methods move a folder's files into place with .bak
 * backups, restore those backups, and fire the callback through UpdateEnd. Members tagged
 * NoToLuaAttribute are excluded from tolua bindings.
 */
using UnityEngine;
using System;
using System.IO;
using LuaInterface;
using System.Collections.Generic;
using LuaFramework;

[DisallowMultipleComponent]
public class UpdateView : View
{
    public const string UpdateFile = "abres.bytes";
    /// <summary>
    /// Static so the script text chosen in CreateUI reaches the new component's parameterless
    /// Awake.
    /// </summary>
    private static string _luaCode = string.Empty;
    /// <summary>
    /// Only UpdateEnd sets it, and nothing clears it, so the callback fires at most once per run
    /// even if CreateUI is called again.
    /// </summary>
    private static bool _updateEnd = false;
    /// <summary>
    /// Each CreateUI overwrites it, and UpdateEnd invokes whichever callback was stored last.
    /// </summary>
    private static Action _OnUpdateEnd;

    [NoToLuaAttribute]
    public const string BundlePath = "resources_update.ab";
    private const string PrefabName = "UpdateView";
    [NoToLuaAttribute]
    public const string LuaName = "UpdateResource";

    [NoToLuaAttribute]
    public static AssetBundle assetBundle = null;

    /// <summary>
    /// The Lua class table acts as self for every forwarded call; each function below is fetched
    /// from it and null-checked before use.
    /// </summary>
    private LuaTable luaClsInst;
    private LuaFunction luaAwake;
    private LuaFunction luaStart;
    private LuaFunction luaOnDestroy;
    private LuaFunction luaUpdate;
    private LuaFunction luaOnUpdateMessage;

    [NoToLuaAttribute]
    public static UpdateView CreateUI(Action updateEnd)
    {
        _OnUpdateEnd = updateEnd;
        _luaCode = string.Empty;
        GameObject prefabGo = null;
        if (AppConst.DevelopMode)
        {
            // Development mode reads the Lua source straight from the project folder under
            // Application.dataPath.
            prefabGo = Resources.Load<GameObject>("Update/UpdateView");
            string luaPath = Application.dataPath + "/_Scripts/Lua/Update/UpdateResource.lua";
            _luaCode = File.ReadAllText(luaPath);
        }
        else
        {
            // A bundle file under the persistent data path, when present, takes precedence over
            // the copies in Resources.
            string bundleFullPath = AppConst.PersistentDataPath + "/AssetBundles/" + BundlePath;
            if (File.Exists(bundleFullPath))
            {
                assetBundle = AssetBundle.LoadFromFile(bundleFullPath);
                prefabGo = assetBundle.LoadAsset<GameObject>(PrefabName);
                TextAsset textAsset = assetBundle.LoadAsset<TextAsset>(LuaName);
                _luaCode = textAsset.text;
            }
            else
            {
                prefabGo = Resources.Load<GameObject>("Update/UpdateView");
                TextAsset textAsset = Resources.Load<TextAsset>("Update/UpdateResource");
                _luaCode = textAsset.text;
            }
        }

        PanelManager panelManager = LuaHelper.GetPanelManager();
        GameObject go = panelManager.CreatePanel(prefabGo);
        // Awake on the new component reads _luaCode, so it must be assigned before this line.
        return go.AddComponent<UpdateView>();
    }

    private void Awake()
    {
        // The string returned by running the script is used as the name of the table looked up
        // next.
        string luaName = LuaManager.DoString<string>(_luaCode, "_Scripts/Lua/Update/UpdateResource.lua");
        luaClsInst = LuaManager.GetLuaState().GetTable(luaName, true);
        luaAwake = luaClsInst.GetLuaFunction("Awake");
        luaStart = luaClsInst.GetLuaFunction("Start");
        luaUpdate = luaClsInst.GetLuaFunction("Update");
        luaOnDestroy = luaClsInst.GetLuaFunction("OnDestroy");
        luaOnUpdateMessage = luaClsInst.GetLuaFunction("OnUpdateMessage");
        if (luaAwake != null)
        {
            // Lua methods receive the table as self; Awake also gets this transform.
            luaAwake.Call(luaClsInst, transform);
        }
    }

    private void Start()
    {
        if (luaStart != null)
        {
            luaStart.Call(luaClsInst);
        }
    }

    private void Update()
    {
        if (luaUpdate != null)
        {
            luaUpdate.Call(luaClsInst);
        }
    }

    private void OnDestroy()
    {
        // Lua OnDestroy runs first, while the bundle's assets and all function references are
        // still alive.
        if (luaOnDestroy != null)
        {
            luaOnDestroy.Call(luaClsInst);
        }

        if (assetBundle != null)
        {
            // Unload(true) also destroys assets loaded from the bundle, such as the prefab the
            // panel was built from.
            assetBundle.Unload(true);
        }

        // Each reference is disposed and nulled in turn; the class table goes last, after the
        // functions taken from it.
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
        if (luaOnUpdateMessage != null)
        {
            luaOnUpdateMessage.Dispose();
            luaOnUpdateMessage = null;
        }
        if (luaClsInst != null)
        {
            luaClsInst.Dispose();
            luaClsInst = null;
        }
    }

    public void UpdateEnd()
    {
        // The static flag lets only the first call through; a null callback throws
        // NullReferenceException after the flag is already set.
        if (_updateEnd == false)
        {
            _updateEnd = true;
            _OnUpdateEnd();
        }
    }

    public void DeleteDirectory(string dir)
    {
        // Deletes recursively; a missing directory is a no-op rather than an error.
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
    }

    public void CreateDirectory(string dir)
    {
        if (Directory.Exists(dir) == false)
        {
            Directory.CreateDirectory(dir);
        }
    }

    public void CreateDirForFilePath(string filePath)
    {
        // For example, "a/b/c.ab" yields "a/b"; Directory.CreateDirectory creates every missing
        // level.
        string dirPath = Path.GetDirectoryName(filePath);
        if (Directory.Exists(dirPath) == false)
        {
            Directory.CreateDirectory(dirPath);
        }
    }

    //检查下载不完整的备份文件，并还原
    public void CheckBackupFile(string dir)
    {
        // Each X.bak found anywhere under dir replaces X; for example, "a/b.ab.bak" overwrites
        // "a/b.ab" and is renamed to it.
        string[] allFiles = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
        for (int i = 0; i < allFiles.Length; i++)
        {
            string file = allFiles[i];
            if (file.EndsWith(".bak"))
            {
                string originFile = file.Substring(0, file.Length - ".bak".Length);
                if (File.Exists(originFile))
                {
                    // File.Move throws when the target exists, so the stale original is deleted
                    // first.
                    File.Delete(originFile);
                }
                File.Move(file, originFile);
            }
        }
    }

    /// <summary>
    /// Moves rather than copies. Every file in srcDir is moved to the same relative path under
    /// destDir.
    /// </summary>
    public bool CopyFileByDir(string srcDir, string destDir)
    {
        // Always true: failures surface as exceptions from the file calls, not as false.
        bool ok = true;
        List<string> backupFiles = new List<string>();
        string[] files = Directory.GetFiles(srcDir, "*", SearchOption.AllDirectories);
        for (int i = 0; i < files.Length; i++)
        {
            string file = files[i];
            // Replace changes every match of srcDir, e.g. "/tmp/x/a.ab" with destDir "/data"
            // becomes "/data/a.ab".
            string newFile = file.Replace(srcDir, destDir);

            //先备份
            if (File.Exists(newFile))
            {
                // An existing destination is renamed to .bak because File.Move won't overwrite;
                // CheckBackupFile can restore it if the process stops midway.
                string backupFilePath = newFile + ".bak";
                File.Move(newFile, backupFilePath);
                backupFiles.Add(backupFilePath);
            }

            // A nested source folder may have no counterpart under destDir yet.
            string dirPath = Path.GetDirectoryName(newFile);
            if (Directory.Exists(dirPath) == false)
            {
                Directory.CreateDirectory(dirPath);
            }

            //在拷贝
            File.Move(file, newFile);
        }

        // Backups are deleted only after every file has moved, so an earlier exception leaves them
        // on disk for CheckBackupFile.
        for (int i = 0; i < backupFiles.Count; i++)
        {
            File.Delete(backupFiles[i]);
        }

        return ok;
    }

    public void WriteAllBytes(string filePath, byte[] data)
    {
        // The existing file is removed and then written whole; WriteAllBytes doesn't create a
        // missing folder, which CreateDirForFilePath covers.
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
        File.WriteAllBytes(filePath, data);
    }

    public string ReadAllText(string filePath)
    {
        // Returns null rather than an empty string for a missing file, so callers can tell a
        // missing file from an empty one.
        if (File.Exists(filePath))
        {
            return File.ReadAllText(filePath);
        }

        return null;
    }

}
