/*
 * Keeps a small store of debug settings in a JSON file under the persistent data path. Init loads
 * the store once, and each SetConfig rewrites the whole file. Init must run before any getter or
 * setter, because configDict stays null until then. Values are held as objects and read back with
 * a direct cast to int or string.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using LuaFramework;

public class DbgConfig
{
    //field
    public const string DebugIP = "DebugIP";
    public const string UpdateURL = "UpdateURL";
    public const string WebURL = "WebURL";

    private static string cfgPath = AppConst.PersistentDataPath + "/DbgConfig.bytes";
    private static Dictionary<string, object> configDict = null;

    public static void Init()
    {
        if (File.Exists(cfgPath))
        {
            byte[] tbytes = File.ReadAllBytes(cfgPath);
            // Strips a leading byte order mark so that LitJson sees the JSON text itself.
            string text    = Encoding.UTF8.GetString(tbytes).TrimStart('\uFEFF');
            configDict = LitJson.JsonMapper.ToObject<Dictionary<string, object>>(text);
        }
        else
        {
            configDict = new Dictionary<string, object>();
        }
    }

    public static void SetConfig(string key, int value)
    {
        configDict[key] = value;
        // The whole dictionary is serialized and the file overwritten, so after a set the file
        // matches memory.
        string json = LitJson.JsonMapper.ToJson(configDict);
        File.WriteAllText(cfgPath, json, System.Text.Encoding.UTF8);
    }

    public static void SetConfig(string key, string value)
    {
        configDict[key] = value;
        string json = LitJson.JsonMapper.ToJson(configDict);
        File.WriteAllText(cfgPath, json, System.Text.Encoding.UTF8);
    }

    public static int GetConfig(string key, int def)
    {
        object value;
        if (configDict.TryGetValue(key, out value))
        {
            // If the key holds anything other than a boxed int, this cast throws
            // InvalidCastException instead of returning def.
            return (int)value;
        }
        return def;
    }

    public static string GetConfig(string key, string def)
    {
        object value;
        if (configDict.TryGetValue(key, out value))
        {
            return (string)value;
        }
        return def;
    }

}
