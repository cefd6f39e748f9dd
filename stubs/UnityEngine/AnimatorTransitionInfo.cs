// Stand-in of the Unity engine (no Unity here): the information about an animator's transition.
namespace UnityEngine
{
    public enum DurationUnit { Fixed = 0, Normalized = 1 }

    public struct AnimatorTransitionInfo
    {
        internal int m_FullPath, m_Name, m_UserName;
        internal float m_Duration, m_NormalizedTime;
        internal bool m_HasFixedDuration, m_AnyState;

        public int fullPathHash { get { return m_FullPath; } }
        public int nameHash { get { return m_Name; } }
        public int userNameHash { get { return m_UserName; } }
        public DurationUnit durationUnit { get { return m_HasFixedDuration ? DurationUnit.Fixed : DurationUnit.Normalized; } }
        public float duration { get { return m_Duration; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
        public bool anyState { get { return m_AnyState; } }

        public bool IsName(string name) { int h = Hash(name); return h == m_Name || h == m_FullPath; }
        public bool IsUserName(string name) { return Hash(name) == m_UserName; }

        /// <summary>A name's hash (FNV-1a of its UTF-16 code units).</summary>
        internal static int Hash(string s)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in s) h = (h ^ c) * 16777619;
                return h;
            }
        }
    }
}
