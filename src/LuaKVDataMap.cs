/*
 * A component that maps names to LuaKVData assets through a serialized list, which Lua cannot see.
 * GetValue scans the list in order and returns the first match, or null.
 */
using UnityEngine;
using System.Collections.Generic;



public class LuaKVDataMap : MonoBehaviour
{
    [LuaInterface.NoToLua]
    public List<KVPair> kvList = new List<KVPair>();

    public LuaKVData GetValue(string key)
    {
        LuaKVData ret = null;
        foreach (KVPair element in kvList)
        {
            if (element.key.Equals(key))
            {
                ret = element.value;
                break;
            }
        }
        return ret;
    }

    [System.Serializable]
    public class KVPair
    {
        public string key = string.Empty;
        public LuaKVData value;
    }
}
