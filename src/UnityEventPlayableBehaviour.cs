/*
 * Fires the assigned scene UnityEvent each time the clip starts playing, only in play mode and
 * only when event data is set.
 */
using UnityEngine;
using UnityEngine.Playables;

public class UnityEventPlayableBehaviour : PlayableBehaviour
{
    public UnityEventPlayableData eventData;

    public override void OnBehaviourPlay(Playable playable, FrameData info)
    {
        if (Application.isPlaying)
        {
            if (eventData)
            {
                eventData.Invoke();
            }
        }
    }
}
