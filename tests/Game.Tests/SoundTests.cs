/*
 * Tests MySoundManager after a full game start, so clips load the way the game loads them. Each
 * test plays clips by resource path and checks the result through Playing, which scans every live
 * AudioSource for one playing a clip of a given name. A clip's name is the last part of its path,
 * so "Sounds/home_hehehe" is matched as "home_hehehe". The constructor clears the errors logged
 * during the start, and Dispose turns both static switches back on before the base teardown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>MySoundManager over EazyTools' SoundManager after the game's start: clips load through ResourceManager.</summary>
    public class SoundTests : EngineTest
    {
        /// <summary>
        /// Two resource paths used throughout; the length test expects 0.5 s for PiPei and 1 s for
        /// Hehehe.
        /// </summary>
        const string PiPei = "Sounds/CaoZuo/PiPei", Hehehe = "Sounds/home_hehehe";

        public SoundTests()
        {
            StartGame();
            // Errors from the start are dropped so the Empty and Contains checks on Errors see
            // only what the test logs.
            Errors.Clear();
        }

        public override void Dispose()
        {
            // The switches are static, so a test that turns one off would leave every later test
            // silent without this reset.
            MySoundManager.musicSwitch = MySoundManager.soundSwitch = true;
            base.Dispose();
        }

        /// <summary>The sources now playing a clip of that name.</summary>
        static AudioSource[] Playing(string clip)
        {
            // Matches by clip name, not path, because AudioClip names carry no folder; an empty
            // array means nothing of that name is audible.
            return Array.FindAll(UnityEngine.Object.FindObjectsOfType<AudioSource>(), s => s.isPlaying && s.clip.name == clip);
        }

        [Fact]
        public void MusicByPathPlaysOneAtATimePausesWithTheSwitchAndResumesAndSoundsOffRefusePlay()
        {
            // SoundTest's button methods go through the same manager; the first block checks that
            // path and the second calls MySoundManager directly.
            SoundTest buttons = new GameObject("SoundTest").AddComponent<SoundTest>();
            buttons.PlayMusic();
            // Waits up to one second of engine time for exactly one source to be playing the
            // music.
            Assert.True(Engine.RunUntil(() => Playing("livingroommusic").Length == 1, 1f));
            // Switching music off stops the source at once, and switching it back on after three
            // seconds resumes the same track rather than leaving silence.
            MySoundManager.musicSwitch = false;
            Assert.Empty(Playing("livingroommusic"));
            Engine.RunFor(3f);
            MySoundManager.musicSwitch = true;
            Assert.Single(Playing("livingroommusic"));
            buttons.StopMusic();
            Assert.Empty(Playing("livingroommusic"));

            MySoundManager.PlayMusic("Sounds/livingroommusic", true);
            Engine.RunFor(0.2f);
            // A second music track replaces the first: afterwards zero sources play
            // livingroommusic and one plays home_hehehe, which is the pair 0, 1.
            MySoundManager.PlayMusic(Hehehe, true);
            Engine.RunFor(0.2f);
            Assert.Equal(new[] { 0, 1 }, new[] { Playing("livingroommusic").Length, Playing("home_hehehe").Length });
            MySoundManager.StopMusic();
            Assert.Empty(Playing("home_hehehe"));

            // With sounds off, PlaySound returns -1 instead of an id and PlaySoundOnce plays
            // nothing.
            MySoundManager.soundSwitch = false;
            Assert.Equal(-1, MySoundManager.PlaySound(PiPei));
            MySoundManager.PlaySoundOnce(PiPei);
            Assert.Empty(Playing("PiPei"));
        }

        [Fact]
        public void PlaySoundOnceRefusesASecondCopyUnlessForcedAndAllowsItOnceTheFirstHasEnded()
        {
            // A second plain call while the first copy plays is ignored, so the count stays at
            // one.
            MySoundManager.PlaySoundOnce(PiPei);
            AudioSource first = Assert.Single(Playing("PiPei"));
            MySoundManager.PlaySoundOnce(PiPei);
            Assert.Single(Playing("PiPei"));

            // Passing true stops the first source and starts a fresh one, so the count is still
            // one.
            MySoundManager.PlaySoundOnce(PiPei, true);
            Assert.False(first.isPlaying);
            Assert.Single(Playing("PiPei"));

            // Once the 0.5 s clip ends, IsPlaySound by path turns false and a plain call plays it
            // again.
            Assert.True(Engine.RunUntil(() => !MySoundManager.IsPlaySound(PiPei), 1f));
            MySoundManager.PlaySoundOnce(PiPei);
            Assert.Single(Playing("PiPei"));
        }

        [Fact]
        public void StopSoundByPathStopsThatPathAndByIdThatSound()
        {
            MySoundManager.PlaySoundOnce(PiPei);
            MySoundManager.PlaySoundOnce(Hehehe);
            // Stopping by path silences only that path and leaves the other one playing.
            MySoundManager.StopSound(PiPei);
            Assert.Empty(Playing("PiPei"));
            Assert.False(MySoundManager.IsPlaySound(PiPei));
            Assert.Single(Playing("home_hehehe"));
            Assert.True(MySoundManager.IsPlaySound(Hehehe));

            SoundTest buttons = new GameObject("SoundTest").AddComponent<SoundTest>();
            // The button starts a second copy of home_hehehe, and its StopSound removes only that
            // copy, leaving the one played by path.
            buttons.PlaySound();
            Assert.Equal(2, Playing("home_hehehe").Length);
            buttons.StopSound();
            Assert.Single(Playing("home_hehehe"));
        }

        [Fact]
        public void SoundLengthsByIdAndByPathAndTheErrorWhenAbsent()
        {
            int id = MySoundManager.PlaySound(Hehehe);
            // The length by id comes from a playing sound and the length by path from the clip, so
            // PiPei gives 0.5 s without being played; 3 compares to three decimals.
            Assert.Equal(1f, MySoundManager.GetSoundLength(id), 3);
            Assert.Equal(0.5f, MySoundManager.GetSoundLength(PiPei), 3);
            Assert.Empty(Errors);

            // An unknown path returns -1 and logs an error that names the path.
            Assert.Equal(-1f, MySoundManager.GetSoundLength("Sounds/none"));
            Assert.Contains(Errors, e => e.Contains("Sounds/none"));
            // After 1.1 s the 1 s sound has ended, its id no longer resolves, and the length by id
            // is also -1.
            Engine.RunFor(1.1f);
            Assert.False(MySoundManager.IsPlaySound(id));
            Assert.Equal(-1f, MySoundManager.GetSoundLength(id));
        }

        [Fact]
        public void APersistentSoundPlaysOnAcrossASceneLoadAndTheOthersStop()
        {
            MySoundManager.PlaySoundOnce(PiPei);
            MySoundManager.PlaySoundOnce(Hehehe);
            // Only home_hehehe is marked to persist, so loading the scene stops PiPei and keeps
            // it; one Step lets the load take effect.
            MySoundManager.SetSoundPersist(Hehehe);
            SceneManager.LoadScene("Other");
            Engine.Step();
            Assert.False(MySoundManager.IsPlaySound(PiPei));
            Assert.True(MySoundManager.IsPlaySound(Hehehe));
            Assert.Single(Playing("home_hehehe"));
        }
    }
}
