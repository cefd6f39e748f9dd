/*
 * Timeline script track whose clips can be ink-canvas add and disable clips, UnityEvent clips or
 * pose-loading clips.
 */
using System;
using UnityEngine.Timeline;
[Serializable]
[TrackMediaType(TimelineAsset.MediaType.Script)]
[TrackClipType(typeof(DisableInkCanvasPlayable))]
[TrackClipType(typeof(UnityEventPlayable))]
[TrackClipType(typeof(AddInkCanvasPlayable))]
[TrackClipType(typeof(LoadPosePlayable))]
public class FunctionPlayableTrack : TrackAsset {}
