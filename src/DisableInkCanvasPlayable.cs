/*
 * When a Timeline clip starts playing in play mode, calls MyInkPainterEx.DisableInkCanvas on up to
 * three scene objects. CreatePlayable resolves the three exposed references through the graph's
 * resolver and hands them to a new DisableInkCanvasPlayableBehaviour. That behaviour acts in
 * OnBehaviourPlay, once per clip start.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using Debug=UnityEngine.Debug;

[Serializable]
public class DisableInkCanvasPlayable : PlayableAsset
{
    public int layer;
    public ExposedReference<GameObject> gmObj01;
    public ExposedReference<GameObject> gmObj02;
    public ExposedReference<GameObject> gmObj03;

    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        DisableInkCanvasPlayableBehaviour behav = new DisableInkCanvasPlayableBehaviour();
        // References are resolved per graph, so the asset holds no scene objects itself and binds
        // to whatever the playing director supplies.
        behav.gmObj01 = gmObj01.Resolve(graph.GetResolver());
        behav.gmObj02 = gmObj02.Resolve(graph.GetResolver());
        behav.gmObj03 = gmObj03.Resolve(graph.GetResolver());
        return ScriptPlayable<DisableInkCanvasPlayableBehaviour>.Create(graph, behav, 0);
    }
}

public class DisableInkCanvasPlayableBehaviour : PlayableBehaviour
{
    public int layer;
    public GameObject gmObj01;
    public GameObject gmObj02;
    public GameObject gmObj03;

    public override void OnBehaviourPlay (Playable playable,FrameData info)
    {
        // OnBehaviourPlay also runs while scrubbing in the editor; this check limits the disabling
        // to play mode.
        if(Application.isPlaying)
        {
            // An empty or destroyed slot converts to false and is skipped, so any subset of the
            // three objects can be given.
            if(gmObj01)
            {
                MyInkPainterEx.DisableInkCanvas(gmObj01);
            }
            if(gmObj02)
            {
                MyInkPainterEx.DisableInkCanvas(gmObj02);
            }
            if(gmObj03)
            {
                MyInkPainterEx.DisableInkCanvas(gmObj03);
            }
        }
    }
}
