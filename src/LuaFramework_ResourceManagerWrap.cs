/*
 * Exposes LuaFramework.ResourceManager to Lua through the tolua binding. Register declares the
 * class with its Manager base, its callable methods, an __eq and __tostring metamethod and a
 * read-only BdResDirName property. Each callback reads arguments off the Lua stack, checks their
 * types, calls the manager, pushes any result and returns how many values it pushed. Where a
 * method has overloads, the number of stack values picks one, and for instance methods the first
 * slot holds the manager itself, as with Lua colon syntax. Exceptions raised inside a callback are
 * passed to toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaFramework_ResourceManagerWrap
{
    public static void Register(LuaState L)
    {
        // Registering with Manager as the base type lets Lua lookups that miss here fall back to
        // the inherited members; every registration below belongs to this class until EndClass
        // closes it.
        L.BeginClass(typeof(LuaFramework.ResourceManager), typeof(LuaFramework.Manager), null);
        L.RegFunction("GetRelativePath", new LuaCSFunction(LuaFramework_ResourceManagerWrap.GetRelativePath));
        L.RegFunction("UnloadAssetBundle", new LuaCSFunction(LuaFramework_ResourceManagerWrap.UnloadAssetBundle));
        L.RegFunction("LoadAssetAsync", new LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAssetAsync));
        L.RegFunction("LoadAssetSync", new LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAssetSync));
        L.RegFunction("LoadSceneAsync", new LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadSceneAsync));
        L.RegFunction("GcBundle", new LuaCSFunction(LuaFramework_ResourceManagerWrap.GcBundle));
        L.RegFunction("AddCacheBundle", new LuaCSFunction(LuaFramework_ResourceManagerWrap.AddCacheBundle));
        L.RegFunction("RemoveCacheBundle", new LuaCSFunction(LuaFramework_ResourceManagerWrap.RemoveCacheBundle));
        // Mapping __eq means a Lua == between two wrapped objects runs op_Equality instead of
        // comparing the userdata directly.
        L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ResourceManagerWrap.op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // The setter slot is null, so Lua can read BdResDirName but has no registered way to
        // assign it.
        L.RegVar("BdResDirName", new LuaCSFunction(LuaFramework_ResourceManagerWrap.get_BdResDirName), null);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback target, which ahead-of-time compiled
    /// platforms need before Lua can call it through a function pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetRelativePath(IntPtr L)
    {
        int result;
        try
        {
            // The C# method is static, so there is no self slot and the stack must be empty.
            ToLua.CheckArgsCount(L, 0);
            string relativePath = LuaFramework.ResourceManager.GetRelativePath();
            LuaDLL.lua_pushstring(L, relativePath);
            // Returning 1 tells Lua that one value, the pushed string, is the call's result.
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UnloadAssetBundle(IntPtr L)
    {
        int result;
        try
        {
            // The count includes the manager in slot 1, so 2 means (manager, name) and 3 adds the
            // unload flag.
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string abName = ToLua.CheckString(L, 2);
                // The two-value form passes false for the flag.
                resourceManager.UnloadAssetBundle(abName, false);
                return 0;
            }
            if (num == 3)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string abName = ToLua.CheckString(L, 2);
                bool unloadLoadAssets = LuaDLL.luaL_checkboolean(L, 3);
                resourceManager.UnloadAssetBundle(abName, unloadLoadAssets);
                return 0;
            }
            // Any other count, such as 1 or 4, raises a Lua error with this message instead of
            // calling the manager.
            result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.UnloadAssetBundle");
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadAssetAsync(IntPtr L)
    {
        int result;
        try
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                // Slot 2 must convert to a string array of asset paths.
                string[] assetPaths = ToLua.CheckStringArray(L, 2);
                // The Lua function is handed to the manager along with the paths.
                LuaFunction func = ToLua.CheckLuaFunction(L, 3);
                resourceManager.LoadAssetAsync(assetPaths, func);
                // Nothing is pushed, so the Lua call itself returns no values.
                return 0;
            }
            if (num == 4)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string[] assetPaths = ToLua.CheckStringArray(L, 2);
                // The four-value form inserts an array of Type objects between the paths and the
                // callback.
                Type[] types = ToLua.CheckObjectArray<Type>(L, 3);
                LuaFunction func = ToLua.CheckLuaFunction(L, 4);
                resourceManager.LoadAssetAsync(assetPaths, types, func);
                return 0;
            }
            result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadAssetAsync");
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadAssetSync(IntPtr L)
    {
        int result;
        try
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string[] paths = ToLua.CheckStringArray(L, 2);
                UnityEngine.Object[] array = resourceManager.LoadAssetSync(paths);
                // The whole UnityEngine.Object array is pushed as a single Lua value, matching the
                // return count of 1.
                ToLua.Push(L, array);
                return 1;
            }
            if (num == 3)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string[] paths = ToLua.CheckStringArray(L, 2);
                // Slot 3 must convert to an array of Type objects.
                Type[] types = ToLua.CheckObjectArray<Type>(L, 3);
                UnityEngine.Object[] array = resourceManager.LoadAssetSync(paths, types);
                ToLua.Push(L, array);
                return 1;
            }
            result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadAssetSync");
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadSceneAsync(IntPtr L)
    {
        int result;
        try
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string sceneName = ToLua.CheckString(L, 2);
                UnityEngine.AsyncOperation o = resourceManager.LoadSceneAsync(sceneName);
                // The AsyncOperation is pushed as a userdata so Lua keeps a handle to the scene
                // load.
                ToLua.PushObject(L, o);
                return 1;
            }
            if (num == 3)
            {
                LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
                string sceneName = ToLua.CheckString(L, 2);
                // The LoadSceneMode enum is checked against its type as an object and then unboxed
                // to the enum.
                UnityEngine.SceneManagement.LoadSceneMode mode = (UnityEngine.SceneManagement.LoadSceneMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.SceneManagement.LoadSceneMode));
                UnityEngine.AsyncOperation o = resourceManager.LoadSceneAsync(sceneName, mode);
                ToLua.PushObject(L, o);
                return 1;
            }
            result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadSceneAsync");
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GcBundle(IntPtr L)
    {
        int result;
        try
        {
            // Only the manager itself is expected on the stack.
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
            resourceManager.GcBundle();
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddCacheBundle(IntPtr L)
    {
        int result;
        try
        {
            // Exactly two values are required: the manager and the bundle name string.
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
            string bundle = ToLua.CheckString(L, 2);
            resourceManager.AddCacheBundle(bundle);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RemoveCacheBundle(IntPtr L)
    {
        int result;
        try
        {
            // Same two-value shape as AddCacheBundle: the manager, then the bundle name.
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
            string bundle = ToLua.CheckString(L, 2);
            resourceManager.RemoveCacheBundle(bundle);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int op_Equality(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check, so a non-UnityEngine.Object value makes this cast
            // throw, which the catch reports as a Lua error.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded ==, so an object that Unity has destroyed
            // compares equal to null.
            bool flag = left == right;
            LuaDLL.lua_pushboolean(L, flag);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BdResDirName(IntPtr L)
    {
        // obj is declared outside the try so the catch can pass whatever was read from slot 1 to
        // toluaL_exception.
        object obj = null;
        int result;
        try
        {
            // The property getter receives the indexed instance in slot 1; if that is nil, obj
            // stays null and reading the property below throws.
            obj = ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)obj;
            string bdResDirName = resourceManager.BdResDirName;
            LuaDLL.lua_pushstring(L, bdResDirName);
            result = 1;
        }
        catch (Exception e)
        {
            // The extra message describes the nil-instance case that the getter can hit.
            result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BdResDirName on a nil value");
        }
        return result;
    }
}
