/*
 * A ScriptableObject asset that holds a type tag and a list of string key and value pairs,
 * searched linearly by key. GetValue returns the value of the first matching pair, or the given
 * default. SetValue, which Lua cannot see, updates the first match in place or appends a new pair.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
///  Excel 的数据类型
/// </summary>
[System.Serializable]
public class LuaKVData : ScriptableObject
{
    [Tooltip("数据类型")]
    public string typeData = string.Empty;

    [LuaInterface.NoToLua]
    [Tooltip("key value 数据")]
    public List<KVPair> kvList = new List<KVPair>();


    public string GetValue(string key, string def)
    {
        string ret = def;
        foreach (KVPair element in kvList)
        {
            // Keys match by case-sensitive ordinal comparison, and if a key is duplicated only its
            // first entry is read or updated.
            if (element.key.Equals(key))
            {
                ret = element.value;
                break;
            }
        }
        return ret;
    }

    [LuaInterface.NoToLua]
    public void SetValue(string key, string value)
    {
        KVPair elementLocal = null;
        foreach (KVPair element in kvList)
        {
            if (element.key.Equals(key))
            {
                elementLocal = element;
                break;
            }
        }
        if (elementLocal != null)
        {
            elementLocal.value = value;
        }
        else
        {
            elementLocal = new KVPair();
            elementLocal.key = key;
            elementLocal.value = value;
            this.kvList.Add(elementLocal);
        }
    }
}
