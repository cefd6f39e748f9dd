/*
 * Timeline clip asset that, when its clip starts in play mode, asks a bound PoseManager to load a
 * bound Anima2D pose. CreatePlayable resolves both exposed references through the graph's resolver
 * into a new behaviour, which calls LoadPose in OnBehaviourPlay.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using Anima2D;
using Debug=UnityEngine.Debug;
using Pose=Anima2D.Pose;

[Serializable]
public class LoadPosePlayable : PlayableAsset
{
    public ExposedReference<PoseManager> posMgr;
    public ExposedReference<Pose> pose;

    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        LoadPosePlayableBehaviour behav = new LoadPosePlayableBehaviour();
        behav.posMgr = posMgr.Resolve(graph.GetResolver());
        behav.pose = pose.Resolve(graph.GetResolver());
        return ScriptPlayable<LoadPosePlayableBehaviour>.Create(graph, behav, 0);
    }
}

public class LoadPosePlayableBehaviour : PlayableBehaviour
{
    public PoseManager posMgr;
    public Pose pose;

    public override void OnBehaviourPlay (Playable playable,FrameData info)
    {
        // Only the manager slot is checked here; the resolved pose is passed to LoadPose as it is,
        // and nothing runs outside play mode.
        if(Application.isPlaying && posMgr)
        {
            posMgr.LoadPose(pose);
        }
    }
}
