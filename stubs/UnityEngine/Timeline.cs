// Stand-in of the Unity engine (no Unity here): the Timeline package's track types and the
// attributes that tell which clips a track takes. No timeline is sequenced here.
using System;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    public class TimelineAsset : ScriptableObject
    {
        public enum MediaType { Script }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipTypeAttribute : Attribute
    {
        public readonly Type inspectedType;
        public TrackClipTypeAttribute(Type clipClass) { inspectedType = clipClass; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackMediaType : Attribute
    {
        public readonly TimelineAsset.MediaType m_MediaType;
        public TrackMediaType(TimelineAsset.MediaType mt) { m_MediaType = mt; }
    }

    /// <summary>A track: in a graph, a mixer playable with no inputs of its own.</summary>
    public abstract class TrackAsset : PlayableAsset
    {
        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner) { return Playable.Create(graph); }
    }
}
