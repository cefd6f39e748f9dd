// Stand-in of EazyTools' SoundManager (an audio plug-in, not rebuilt here): it keeps the music (one
// at a time) and sounds it plays by id, each on its own AudioSource of one "SoundManager" object that
// outlives scene loads; sets their volumes from the global, music and sounds volumes each frame;
// stops what is not persistent when a scene loads; and drops an audio once its source has stopped
// (its clip's length has passed, or it was stopped), telling handleDestroySound the id of a sound
// that went.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace EazyTools.SoundManager
{
    public static class SoundManager
    {
        static readonly Dictionary<int, Audio> musicAudio = new Dictionary<int, Audio>();
        static readonly Dictionary<int, Audio> soundsAudio = new Dictionary<int, Audio>();
        static Runner runner;
        static int lastId;

        public static float globalVolume = 1f;
        public static float globalMusicVolume = 1f;
        public static float globalSoundsVolume = 1f;
        /// <summary>Called with the id of a sound that has ended or was stopped, once it is dropped.</summary>
        public static Action<int> handleDestroySound;

        /// <summary>One music at a time: the music already playing stops.</summary>
        public static int PlayMusic(AudioClip clip, float volume, bool loop, bool persist)
        {
            foreach (Audio music in musicAudio.Values) music.Stop();
            return Play(musicAudio, clip, volume, loop, persist);
        }

        public static int PlaySound(AudioClip clip) { return PlaySound(clip, 1f, false, null); }

        /// <summary>Nothing is positioned here: sourceTransform changes nothing that is heard.</summary>
        public static int PlaySound(AudioClip clip, float volume, bool loop, Transform sourceTransform)
        {
            return Play(soundsAudio, clip, volume, loop, false);
        }

        /// <summary>The music or sound of that id while it plays or is paused, else null.</summary>
        public static Audio GetAudio(int audioID)
        {
            Audio audio;
            if (!musicAudio.TryGetValue(audioID, out audio)) soundsAudio.TryGetValue(audioID, out audio);
            return audio != null && audio.alive ? audio : null;
        }

        public static void PauseMusic(int audioID) { Find(musicAudio, audioID)?.Pause(); }
        public static void ResumeMusic(int audioID) { Find(musicAudio, audioID)?.Resume(); }
        public static void StopMusic(int audioID) { Find(musicAudio, audioID)?.Stop(); }
        public static void PauseSound(int audioID) { Find(soundsAudio, audioID)?.Pause(); }
        public static void ResumeSound(int audioID) { Find(soundsAudio, audioID)?.Resume(); }
        public static void StopSound(int audioID) { Find(soundsAudio, audioID)?.Stop(); }

        static Audio Find(Dictionary<int, Audio> audios, int audioID)
        {
            Audio audio;
            return audios.TryGetValue(audioID, out audio) ? audio : null;
        }

        static int Play(Dictionary<int, Audio> audios, AudioClip clip, float volume, bool loop, bool persist)
        {
            if (!runner) runner = new GameObject("SoundManager").AddComponent<Runner>();
            AudioSource source = runner.gameObject.AddComponent<AudioSource>();
            source.clip = clip;
            source.loop = loop;
            Audio audio = new Audio(++lastId, source, volume) { persist = persist };
            audios.Add(audio.id, audio);
            source.volume = volume * globalVolume * (audios == musicAudio ? globalMusicVolume : globalSoundsVolume);
            source.Play();
            return audio.id;
        }

        /// <summary>Drops the audios that no longer play, or all of them; sets the volumes of the others.</summary>
        static void Refresh(Dictionary<int, Audio> audios, float kindVolume, bool all)
        {
            foreach (Audio audio in new List<Audio>(audios.Values))
            {
                if (!all && audio.alive)
                {
                    audio.source.volume = audio.volume * globalVolume * kindVolume;
                    continue;
                }
                audios.Remove(audio.id);
                if (audio.source) UnityEngine.Object.Destroy(audio.source);
                if (audios == soundsAudio && handleDestroySound != null) handleDestroySound(audio.id);
            }
        }

        /// <summary>The object that holds the sources and runs the bookkeeping each frame.</summary>
        sealed class Runner : MonoBehaviour
        {
            void Awake()
            {
                DontDestroyOnLoad(gameObject);
                SceneManager.sceneLoaded += OnSceneLoaded;
            }

            void Update()
            {
                Refresh(musicAudio, globalMusicVolume, false);
                Refresh(soundsAudio, globalSoundsVolume, false);
            }

            void OnSceneLoaded(Scene scene, LoadSceneMode mode)
            {
                if (mode != LoadSceneMode.Single) return;
                foreach (Audio audio in new List<Audio>(musicAudio.Values)) if (!audio.persist) audio.Stop();
                foreach (Audio audio in new List<Audio>(soundsAudio.Values)) if (!audio.persist) audio.Stop();
            }

            void OnDestroy()
            {
                SceneManager.sceneLoaded -= OnSceneLoaded;
                Refresh(musicAudio, globalMusicVolume, true);
                Refresh(soundsAudio, globalSoundsVolume, true);
            }
        }
    }

    /// <summary>One playing music or sound.</summary>
    public class Audio
    {
        internal readonly int id;
        internal readonly AudioSource source;
        internal readonly float volume;
        bool paused;

        internal Audio(int id, AudioSource source, float volume)
        {
            this.id = id;
            this.source = source;
            this.volume = volume;
        }

        public AudioClip clip { get { return source.clip; } }
        /// <summary>Whether it goes on playing when another scene loads.</summary>
        public bool persist { get; set; }

        internal bool alive { get { return paused || source.isPlaying; } }
        internal void Pause()
        {
            if (!source.isPlaying) return;
            source.Pause();
            paused = true;
        }
        internal void Resume()
        {
            if (!paused) return;
            source.UnPause();
            paused = false;
        }
        internal void Stop()
        {
            source.Stop();
            paused = false;
        }
    }
}
