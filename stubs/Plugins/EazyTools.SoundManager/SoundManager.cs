// Stand-in of EazyTools' SoundManager (the audio plug-in, not available here): music and sounds
// played on the engine's AudioSource, each with an id. Nothing is heard; an audio ends when its
// source stops playing, and the manager then forgets it and calls handleDestroySound.
using System.Collections.Generic;
using UnityEngine;

namespace EazyTools.SoundManager
{
    public class Audio
    {
        static int s_NextId;
        internal readonly bool music;
        internal float volume;

        public int audioID { get; private set; }
        public AudioSource audioSource { get; private set; }
        public AudioClip clip { get { return audioSource.clip; } }
        public bool persist { get; set; }
        public bool paused { get; private set; }

        internal Audio(GameObject host, bool music, AudioClip clip, float volume, bool loop, bool persist)
        {
            audioID = s_NextId++;
            this.music = music;
            this.volume = volume;
            this.persist = persist;
            audioSource = host.AddComponent<AudioSource>();
            audioSource.clip = clip;
            audioSource.loop = loop;
        }

        internal void Pause() { if (!paused) { paused = true; audioSource.Stop(); } }
        internal void Resume() { if (paused) { paused = false; audioSource.Play(); } }
    }

    public class SoundManager : MonoBehaviour
    {
        static SoundManager instance;
        readonly Dictionary<int, Audio> audios = new Dictionary<int, Audio>();

        public static float globalVolume { get; set; } = 1f;
        public static float globalMusicVolume { get; set; } = 1f;
        public static float globalSoundsVolume { get; set; } = 1f;
        /// <summary>Called with an audio's id when it has ended.</summary>
        public static System.Action<int> handleDestroySound;

        static SoundManager Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("SoundManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<SoundManager>();
                }
                return instance;
            }
        }

        static int Play(bool music, AudioClip clip, float volume, bool loop, bool persist)
        {
            Audio audio = new Audio(Instance.gameObject, music, clip, volume, loop, persist);
            instance.audios[audio.audioID] = audio;
            instance.Apply(audio);
            audio.audioSource.Play();
            return audio.audioID;
        }

        public static int PlayMusic(AudioClip clip, float volume, bool loop, bool persist) { return Play(true, clip, volume, loop, persist); }
        public static int PlaySound(AudioClip clip) { return PlaySound(clip, 1f, false, null); }
        /// <summary>The source transform places the sound; nothing is heard here, so it is not kept.</summary>
        public static int PlaySound(AudioClip clip, float volume, bool loop, Transform sourceTransform) { return Play(false, clip, volume, loop, false); }

        public static Audio GetAudio(int audioID)
        {
            Audio audio;
            return instance != null && instance.audios.TryGetValue(audioID, out audio) ? audio : null;
        }

        public static void PauseMusic(int audioID) { GetAudio(audioID)?.Pause(); }
        public static void ResumeMusic(int audioID) { GetAudio(audioID)?.Resume(); }
        public static void StopMusic(int audioID) { Stop(audioID); }
        public static void PauseSound(int audioID) { GetAudio(audioID)?.Pause(); }
        public static void ResumeSound(int audioID) { GetAudio(audioID)?.Resume(); }
        public static void StopSound(int audioID) { Stop(audioID); }

        static void Stop(int audioID)
        {
            Audio audio = GetAudio(audioID);
            if (audio == null) return;
            audio.audioSource.Stop();
            instance.End(audio);
        }

        void Apply(Audio audio) { audio.audioSource.volume = audio.volume * globalVolume * (audio.music ? globalMusicVolume : globalSoundsVolume); }

        void End(Audio audio)
        {
            audios.Remove(audio.audioID);
            Destroy(audio.audioSource);
            if (handleDestroySound != null) handleDestroySound(audio.audioID);
        }

        void Update()
        {
            foreach (Audio audio in new List<Audio>(audios.Values))
            {
                Apply(audio);
                if (!audio.paused && !audio.audioSource.isPlaying) End(audio);
            }
        }
    }
}
