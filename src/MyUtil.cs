/*
 * Static helpers that turn a transform into a root-first slash path and resolve such paths back,
 * searching every loaded scene's roots and then the DontDestroyOnLoad scene. Other helpers swap
 * SpriteRenderer materials between a grey asset and a shared default, and clear or recreate
 * folders. GetNodePath output is valid FindTransform input. The DontDestroyOnLoad scene and the
 * default material are cached across calls.
 */
using System;
using System.IO;
using System.Text;
using LuaFramework;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class MyUtil
{
    /// <summary>
    /// A default Scene has no name, which GetDontDestroyScene treats as not yet cached.
    /// </summary>
    private static Scene dontDestroyScene;
    private static Material defaultMaterial;

    // 获取gameobject的完整名字
    public static string GetNodePath(Transform tran)
    {
        string res = string.Empty;
        // Each ancestor is prepended with a leading slash, so Canvas > Panel > Button yields
        // "/Canvas/Panel/Button"; a null transform yields an empty string.
        while (tran)
        {
            res = res.Insert(0, tran.name);
            res = res.Insert(0, "/");
            tran = tran.parent;
        }
        return res;
    }

    // 根据LeanTween动画的路径生成样条线，经过的点即为LeanTween中配置的path点
    public static LTSpline CreateByLTPath(LeanTweenPath ltPath)
    {
        return new LTSpline(ltPath.splineVector());
    }
    
    // 在已经动态加载的GameObject里查找节点, 传递完整的路径，如果已经加载了不属于这个场景的GameObject，那么直接返回null
    public static Transform FindTransform(string path)
    {
        Transform tran = null;
        // 开头如果是个"/"，那么去掉
        if (path[0] == '/')
        {
            path = path.Substring(1);
        }
        // At most two parts: "Canvas/Panel/Button" splits into "Canvas" and "Panel/Button", and
        // that remainder goes whole to Transform.Find.
        string[] names = path.Split(new[] {'/'}, 2);
        if (names.Length == 1)
        {
            tran = FindTopTransform(names[0]);
        }
        else if (names.Length == 2)
        {
            Transform topTran = FindTopTransform(names[0]);
            string relativePath = path.Substring(names[0].Length + 1);
            if (topTran != null)
            {
                tran = topTran.Find(relativePath);
            }
        }
        return tran;
    }

    // 获取一个顶层的节点
    public static Transform FindTopTransform(string name)
    {
        Transform tran = null;
        // Scenes are tried in SceneManager order and the first matching root wins; the
        // DontDestroyOnLoad scene is checked only after all of them.
        for (var i = 0; i < SceneManager.sceneCount; i++)
        {
            var scene = SceneManager.GetSceneAt(i);
            if ((tran = FindTopTransformInScene(scene, name)))
            {
                return tran;
            }
        }

        if ((tran = FindTopTransformInDontDestroyScene(name)))
        {
            return tran;
        }

        return null;
    }

    // 获取一个场景的节点
    public static Transform FindTopTransformInScene(Scene scene, string name)
    {
        // Only root objects are compared, by exact name.
        var roots = scene.GetRootGameObjects();
        foreach (var root in roots)
        {
            if (root.name == name)
            {
                return root.transform;
            }
        }
        return null;
    }
    
    // 获取一个DontDestroy场景的下节点
    public static Transform FindTopTransformInDontDestroyScene(string name)
    {
        var scene = GetDontDestroyScene();
        return FindTopTransformInScene(scene, name);
    }
    
    // 获取不会销毁的场景
    public static Scene GetDontDestroyScene()
    {
        // The scene is read from a temporary object moved there by DontDestroyOnLoad and destroyed
        // at once; nulling go lets the finally block destroy it only if a step threw.
        if (string.IsNullOrEmpty(dontDestroyScene.name))
        {
            GameObject go = null;
            
            try
            {
                go = new GameObject();
                UnityEngine.Object.DontDestroyOnLoad(go);
                dontDestroyScene = go.scene;
                UnityEngine.Object.DestroyImmediate(go);
                go = null;
            }
            finally
            {
                if(go != null)
                    UnityEngine.Object.DestroyImmediate(go);
            }
        }

        return dontDestroyScene;
    }

    // 文件是否存在
    public static bool FileExists(string filePath)
    {
        return File.Exists(filePath);
    }
    
    public static byte[] StringToByteArr(string str)
    {
        return Encoding.UTF8.GetBytes(str);
    }

    // 设置对象的灰度
    public static void ChangeMaterialGrey(GameObject obj)
    {
        if (obj.GetComponent<SpriteRenderer>())
        {
            // The grey material is loaded synchronously on every call; objects without a
            // SpriteRenderer are left unchanged.
            var materialAssets = LuaHelper.GetResManager().LoadAssetSync(new[]{"Materials/Grey.mat"}, new [] {typeof(Material)});
            var material = (Material)materialAssets[0];
            obj.GetComponent<SpriteRenderer>().material = material;
        }
    }

    // 重置对象的颜色
    public static void ResetMaterialGrey(GameObject obj)
    {
        if (obj.GetComponent<SpriteRenderer>())
        {
            // One Sprites/Default material, made on the first call, serves every sprite.
            if (!defaultMaterial)
            {
                defaultMaterial = new Material(Shader.Find("Sprites/Default"));
            }
            // This sets the default sprite material rather than restoring the renderer's earlier
            // one.
            obj.GetComponent<SpriteRenderer>().material = defaultMaterial;
        }
    }

    // 清空文件夹
    public static void ClearFolder(string dir)
    {
        // Empties dir but keeps dir itself.
        Debug.Log("ClearFolder:" + dir);
        var fileSystemEntries = Directory.GetFileSystemEntries(dir);
        foreach (var fileSystemEntry in fileSystemEntries)
        {
            if (File.Exists(fileSystemEntry))
            {
                // Try to delete the file
                var file = new FileInfo(fileSystemEntry);
                // Attributes are matched as text, so combined flags such as "ReadOnly, Archive"
                // still match.
                if (file.Attributes.ToString().IndexOf("ReadOnly", StringComparison.Ordinal) != -1)
                    file.Attributes = FileAttributes.Normal;
                File.Delete(fileSystemEntry);
            }
            else
            {
                // Try to recursive call this method
                var directory = new DirectoryInfo(fileSystemEntry);
                // Recursing first also clears read-only attributes on the files below, however deep.
                if (directory.GetFileSystemInfos().Length != 0)
                    ClearFolder(directory.FullName);
                // Removes the emptied subfolder itself.
                Directory.Delete(fileSystemEntry, true);
            }
        }
    }

    /// <summary>
    /// 删除文件夹
    /// </summary>
    /// <param name="dir"></param>
    public static void DeleteFolder(string dir)
    {
        // Unlike ClearFolder, this removes dir itself and leaves file attributes untouched; a
        // missing folder is skipped.
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Leaves dir present and empty whether or not it existed before.
    /// </summary>
    public static void DeleteFolderAndCreateDir(string dir)
    {
        DeleteFolder(dir);
        Directory.CreateDirectory(dir);
    }
}
