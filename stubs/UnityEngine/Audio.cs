// Stand-in of the Unity engine (no Unity here): audio. Nothing is heard; clips have a length and
// sources keep the state the code reads (a .wav asset loads as a clip, AssetKinds.Make): a source
// plays until its clip's length has passed in simulated (unscaled) time, or on when it loops.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        public float length { get; internal set; }

        /// <summary>A clip from a PCM .wav file: its length is the data chunk's size over the fmt chunk's bytes per second.</summary>
        internal static AudioClip FromWav(byte[] wav)
        {
            int byteRate = 0, dataSize = 0;
            for (int at = 12; at + 8 <= wav.Length; )
            {
                string id = System.Text.Encoding.ASCII.GetString(wav, at, 4);
                int size = BitConverter.ToInt32(wav, at + 4);
                if (id == "fmt ") byteRate = BitConverter.ToInt32(wav, at + 16);
                else if (id == "data") dataSize = size;
                at += 8 + size + (size & 1);
            }
            return new AudioClip { length = byteRate > 0 ? (float)dataSize / byteRate : 0f };
        }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_Start, m_PausedAt;
        bool m_Playing, m_Paused;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying
        {
            get { return m_Playing && !m_Paused && clip != null && (loop || Time.unscaledTime - m_Start < clip.length); }
        }
        /// <summary>Plays the clip from its start.</summary>
        public void Play() { m_Playing = clip != null; m_Paused = false; m_Start = Time.unscaledTime; }
        public void Stop() { m_Playing = m_Paused = false; }
        /// <summary>Holds the playing clip where it is; UnPause goes on from there.</summary>
        public void Pause()
        {
            if (!isPlaying) return;
            m_Paused = true;
            m_PausedAt = Time.unscaledTime;
        }
        public void UnPause()
        {
            if (!m_Paused) return;
            m_Paused = false;
            m_Start += Time.unscaledTime - m_PausedAt;
        }
    }
}
