// Stand-in of the Unity engine (no Unity here): video. Nothing is shown; a playing VideoPlayer's
// frame advances with time at its clip's frame rate.
namespace UnityEngine.Video
{
    public sealed class VideoClip : Object
    {
        public ulong frameCount { get; set; }
        public double frameRate { get; set; } = 30;
    }

    public sealed class VideoPlayer : Behaviour
    {
        float m_Start = -1f;
        public VideoClip clip { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool isPlaying { get { return m_Start >= 0 && (ulong)frame < frameCount; } }
        public ulong frameCount { get { return clip == null ? 0 : clip.frameCount; } }
        public long frame { get { return m_Start < 0 || clip == null ? 0 : System.Math.Min((long)((Time.time - m_Start) * clip.frameRate), (long)clip.frameCount); } }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void Play() { if (m_Start < 0) m_Start = Time.time; }
        public void Stop() { m_Start = -1f; }
    }
}
