/*
 * Serializable key-value data carrying a layer, path node and brush settings.
 */
using UnityEngine;

[System.Serializable]
public class LuaDrawPlayableData : LuaKVData
{
    public int layer;
    public string pathNode;
    public MyBrushData brushData;
}
