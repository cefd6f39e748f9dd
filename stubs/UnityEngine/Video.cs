// Stand-in of the Unity engine (no Unity here): video. A clip is a .y4m file; nothing is shown; a
// VideoPlayer prepares its clip for PrepareTime after Play, and its frame is -1 (no frame yet) until
// then, when stopped or without a clip; then it advances with time at the clip's frame rate.
namespace UnityEngine.Video
{
    public sealed class VideoClip : Object
    {
        public ulong frameCount { get; set; }
        public double frameRate { get; set; } = 30;

        /// <summary>A YUV4MPEG2 file (AssetKinds, .y4m): the header line gives the size (W, H) and the
        /// rate (F30:1); each frame is a FRAME line and its 4:2:0 picture, and the frames are counted.</summary>
        internal static VideoClip FromY4m(byte[] y4m)
        {
            int at = System.Array.IndexOf(y4m, (byte)'\n');
            int width = 0, height = 0;
            double rate = 30;
            foreach (string p in System.Text.Encoding.ASCII.GetString(y4m, 0, at).Split(' '))
            {
                if (p[0] == 'W') width = int.Parse(p.Substring(1));
                else if (p[0] == 'H') height = int.Parse(p.Substring(1));
                else if (p[0] == 'F') { string[] f = p.Substring(1).Split(':'); rate = double.Parse(f[0]) / double.Parse(f[1]); }
            }
            int picture = width * height + 2 * ((width + 1) / 2) * ((height + 1) / 2);
            ulong frames = 0;
            for (at++; at < y4m.Length; frames++) at = System.Array.IndexOf(y4m, (byte)'\n', at) + 1 + picture;
            return new VideoClip { frameRate = rate, frameCount = frames };
        }
    }

    public sealed class VideoPlayer : Behaviour
    {
        const float PrepareTime = 0.1f;
        float m_Start = -1f;
        public VideoClip clip { get; set; }
        public RenderTexture targetTexture { get; set; }
        public ulong frameCount { get { return clip == null ? 0 : clip.frameCount; } }
        public long frame { get { return m_Start < 0 || clip == null || Time.time < m_Start ? -1 : System.Math.Min((long)((Time.time - m_Start) * clip.frameRate), (long)clip.frameCount); } }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void Play() { if (m_Start < 0) m_Start = Time.time + PrepareTime; }
        public void Stop() { m_Start = -1f; }
    }
}
