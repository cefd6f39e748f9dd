// Stand-in of the Unity engine (no Unity here): the Animator. Nothing is animated; it keeps the
// state it was last told to play or cross-fade to (one layer), which its state info reports.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string m_Name;
        public bool IsName(string name) { return m_Name == name; }
    }

    public class Animator : Behaviour
    {
        string m_State;

        public void Play(string stateName) { m_State = stateName; }
        /// <summary>The new state is the current one at once (the fade is not simulated).</summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration) { m_State = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { m_Name = m_State }; }
    }
}
