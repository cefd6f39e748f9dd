/*
 * Timeline script track that holds LuaXxxPlayable clips and adds no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

[System.Serializable]
[TrackClipType(typeof(LuaXxxPlayable))]
[TrackMediaType(TimelineAsset.MediaType.Script)]
public class LuaXxxPlayableTrack : TrackAsset
{
}
