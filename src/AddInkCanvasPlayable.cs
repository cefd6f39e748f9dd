/*
 * When a Timeline clip starts playing in play mode, calls MyInkPainterEx.AddInkCanvas on up to
 * three scene objects. CreatePlayable resolves the three exposed references through the graph's
 * resolver and copies the results into a new AddInkCanvasPlayableBehaviour. That behaviour does
 * the work in OnBehaviourPlay, once per clip start.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using Debug=UnityEngine.Debug;

[Serializable]
public class AddInkCanvasPlayable : PlayableAsset
{
    public int layer;
    public ExposedReference<GameObject> gmObj01;
    public ExposedReference<GameObject> gmObj02;
    public ExposedReference<GameObject> gmObj03;

    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        AddInkCanvasPlayableBehaviour behav = new AddInkCanvasPlayableBehaviour();
        // Each slot is resolved against the resolver of the graph that is playing, so the same
        // asset can bind to different scene objects in different directors.
        behav.gmObj01 = gmObj01.Resolve(graph.GetResolver());
        behav.gmObj02 = gmObj02.Resolve(graph.GetResolver());
        behav.gmObj03 = gmObj03.Resolve(graph.GetResolver());
        return ScriptPlayable<AddInkCanvasPlayableBehaviour>.Create(graph, behav, 0);
    }
}

public class AddInkCanvasPlayableBehaviour : PlayableBehaviour
{
    public int layer;
    public GameObject gmObj01;
    public GameObject gmObj02;
    public GameObject gmObj03;

    public override void OnBehaviourPlay (Playable playable,FrameData info)
    {
        // Editor scrubbing also fires OnBehaviourPlay, so this guard keeps canvases from being
        // added outside play mode.
        if(Application.isPlaying)
        {
            // Unity's bool conversion is false for unassigned and destroyed objects, so each of
            // the three slots is optional and they are handled in order 01, 02, 03.
            if(gmObj01)
            {
                MyInkPainterEx.AddInkCanvas(gmObj01);
            }
            if(gmObj02)
            {
                MyInkPainterEx.AddInkCanvas(gmObj02);
            }
            if(gmObj03)
            {
                MyInkPainterEx.AddInkCanvas(gmObj03);
            }
        }
    }
}
