using System;
using UnityEngine;
using UnityEngine.Playables;

/// <summary>
/// Timeline clip that invokes the event of a scene object's UnityEventPlayableData when the clip
/// starts.
/// </summary>
[Serializable]
public class UnityEventPlayable : PlayableAsset
{
    public ExposedReference<UnityEventPlayableData> eventData;

    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        UnityEventPlayableBehaviour behav = new UnityEventPlayableBehaviour();
        behav.eventData = eventData.Resolve(graph.GetResolver());
        return ScriptPlayable<UnityEventPlayableBehaviour>.Create(graph, behav, 0);
    }
}
