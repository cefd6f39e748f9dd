/*
 * Parses a JSON resource named Config into a string-keyed dictionary, then serves int and string
 * lookups with caller defaults and allows in-memory overrides. Init must run first, because the
 * dictionary starts null and every getter and setter reads it.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public static class Config
{
    public const string VersionBuild = "buildCode";    //遇到安装包不兼容时，需修改这个值来强制用户下载新安装包
    public const string ChannelId = "channelId";    //渠道ID
    public const string ResVer = "resVer"; ///资源版本
    private static Dictionary<string, object> configDict = null;
    [LuaInterface.NoToLua]
    public static void Init()
    {
        //把Config.json文件解析出来
        var configJson = Resources.Load<TextAsset>("Config");
        var jsonString = System.Text.Encoding.UTF8.GetString(configJson.bytes);
        configDict = JsonMapper.ToObject<Dictionary<string, object>>(jsonString);
    }

    public static int GetConfig(string key, int def)
    {
        object value;
        // A key that is present but holds a value Convert.ToInt32 cannot handle throws rather than
        // returning def.
        if (configDict.TryGetValue(key, out value))
            return System.Convert.ToInt32(value);

        return def;
    }

    public static string GetConfig(string key, string def)
    {
        object value;
        // A present value that is not a string throws on this cast instead of falling back to def.
        if (configDict.TryGetValue(key, out value))
            return (string)value;

        return def;
    }

    public static void SetConfig(string key, string val)
    {
        configDict[key] = val;
    }
}
