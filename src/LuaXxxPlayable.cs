/*
 * Timeline clip asset whose playable runs LuaXxxPlayableBehaviour with scene-resolved LuaKVData.
 */
using UnityEngine;
using UnityEngine.Playables;

[System.Serializable]
public class LuaXxxPlayable : PlayableAsset
{
    public ExposedReference<LuaKVData> xxxData;

    // Factory method that generates a playable based on this asset
    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        LuaXxxPlayableBehaviour behaviour = new LuaXxxPlayableBehaviour ();
        // The exposed reference is resolved through the graph's resolver, so the data is a scene
        // object. An unbound reference yields null.
        behaviour.xxxData = xxxData.Resolve (graph.GetResolver ());
        return ScriptPlayable<LuaXxxPlayableBehaviour>.Create(graph, behaviour, 0);
    }
}
