/*
 * Serializable key-value data naming a node to move and its path node.
 */
using UnityEngine;

[System.Serializable]
public class LuaMovePlayableData : LuaKVData
{
    [Tooltip("被移动节点路径")]
    public string node;
    [Tooltip("LeanTweenPath组件的场景节点路径")]
    public string pathNode;
}
