/*
 * Plays the piano mini-game through its taps and tracks health, animator states and Lua-visible
 * flags. The constructor starts the game, resets the static result flags, sets a ten-note score
 * through Lua, builds the named objects, and activates GangQin last so its components wake with
 * their references set. KeyAtBase runs the engine until the lowest falling key is down and then
 * delivers its trigger; Tap invokes a key's Button onClick. The tests check right taps, wrong
 * taps, short scores and taps before the song starts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using PianoProject;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The piano mini-game after the game's start, its score set from Lua. The GangQin scene is not
    /// written: the objects the piano classes find by name are built here as the scene holds them, and
    /// a key reaching the base resist gets its trigger as physics would deliver it.
    /// </summary>
    public class PianoTests : EngineTest
    {
        /// <summary>
        /// Digits are notes and a space is a gap, so this score has 10 notes.
        /// </summary>
        const string Song = "1234 5671 23";
        /// <summary>
        /// The keys and the base resist sit at this height, and a falling key counts as at the base
        /// once its y is at or below it.
        /// </summary>
        const float BaseY = 100;
        readonly LuaState lua;
        readonly Transform pianoKey, resist, bossBar, roleBar, noteParent, keyParent;
        readonly Animator boss;
        readonly AudioClip[] clips = new AudioClip[7];

        public PianoTests()
        {
            lua = StartGame();
            Errors.Clear();
            // These flags are static, so one test's result would otherwise carry into the next.
            PianoEventMessage.IsGameFinish = PianoEventMessage.ScoreFinal = PianoEventMessage.IsVictory = false;
            lua.DoString("PianoProject.PianoEventMessage.MusicScore = '" + Song + "'", "score");

            boss = Node("Background/ShiRenHua_Boss").gameObject.AddComponent<Animator>();
            boss.Play("Boss_idle");
            GameObject gangQin = new GameObject("GangQin");
            // GangQin stays inactive while children and fields are set up, so the Awake of its
            // components runs only on activation, with mKyeParent and the clips already assigned.
            gangQin.SetActive(false);
            Node("GangQin/GqPanel/exhibition/boss/dinosaur").position = new Vector3(400, 700, 0);
            pianoKey = Node("GangQin/GqPanel/interaction/pianoKey");
            for (int i = 0; i < 7; i++)
            {
                Transform key = Node("GangQin/GqPanel/interaction/pianoKey/" + (i + 1)).gameObject.AddComponent<RectTransform>();
                // Key i + 1 sits at x = 100 * (i + 1): key "1" at 100 and key "7" at 700.
                key.position = new Vector3(100 * (i + 1), BaseY, 0);
                key.gameObject.AddComponent<Button>();
                Node(key, "flower").gameObject.AddComponent<Animator>();
                clips[i] = new AudioClip { name = "GangQin" + (i + 1) };
            }
            // All three resist variants start inactive; the 1950 one is placed at the base height
            // and given PianoBaseResist.
            foreach (string width in new[] { "860", "1280", "1950" }) Node("GangQin/BaseResists/" + width).gameObject.SetActive(false);
            resist = Node("GangQin/BaseResists/1950");
            resist.position = new Vector3(0, BaseY, 0);
            resist.gameObject.AddComponent<PianoBaseResist>();
            bossBar = Node("GangQin/HP-value/XueTiao_Boss");
            // The boss bar gets five children and the role bar three, and these child counts are
            // the health values the tests check.
            for (int i = 0; i < 5; i++) Node(bossBar, "b" + i);
            roleBar = Node("GangQin/HP-value/XueTiao_Role");
            for (int i = 0; i < 3; i++) Node(roleBar, "r" + i);
            Transform countDown = Node("GangQin/CountDown");
            countDown.gameObject.AddComponent<Animator>();
            countDown.gameObject.AddComponent<AudioSource>();
            noteParent = Node("GangQin/NoteParent");
            keyParent = Node("GangQin/Keys");

            gangQin.AddComponent<PianoMessagement>().mKyeParent = keyParent;
            gangQin.AddComponent<PianoKeyTranslateMgr>();
            gangQin.AddComponent<PianoSoundManager>().m_audioClipsA = clips;
            Node("GangQin/GqPanel").gameObject.AddComponent<PianoGetSong>();
            pianoKey.gameObject.AddComponent<PianoPlay>();
            gangQin.SetActive(true);
        }

        /// <summary>The object at the path from a root, made where missing.</summary>
        static Transform Node(string path)
        {
            string[] parts = path.Split('/');
            // The root is looked up by name in the active scene and made if absent; each further
            // path part is found or made under the previous one.
            GameObject root = Array.Find(UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects(), g => g.name == parts[0]) ?? new GameObject(parts[0]);
            Transform t = root.transform;
            for (int i = 1; i < parts.Length; i++) t = Node(t, parts[i]);
            return t;
        }

        static Transform Node(Transform parent, string name)
        {
            Transform t = parent.Find(name);
            // SetParent with false keeps the new child's local values instead of its world
            // placement.
            if (t == null) { t = new GameObject(name).transform; t.SetParent(parent, false); }
            return t;
        }

        static List<Transform> Keys { get { return PianoMessagement.pianoMessagement.mKeyList; } }
        bool Lua(string flag) { return lua.DoString<bool>("return PianoProject.PianoEventMessage." + flag, flag); }
        static bool Is(Component c, string state) { return c.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state); }
        void Tap(string key) { pianoKey.Find(key).GetComponent<Button>().onClick.Invoke(); }

        /// <summary>Runs until the first falling key reaches the base, and delivers its trigger.</summary>
        Transform KeyAtBase(Func<bool> watch)
        {
            // watch runs on each check and can record state, and its result is ORed with reaching
            // the base; && binds tighter than ||. The run fails the test if neither happens within
            // 15 s.
            Assert.True(Engine.RunUntil(() => watch() || Keys.Count > 0 && Keys[0].position.y <= BaseY, 15f));
            Transform key = Keys[0];
            resist.SendMessage("OnTriggerEnter", key.GetComponent<Collider>());
            return key;
        }

        [Fact]
        public void TheSongPlayedWithCorrectTapsWinsAfterTheLastNoteAndTheBossLosesHealthEveryFifthOfTheNotes()
        {
            // 10 notes: mMinusBlood is 2, so the boss loses a health child at hits 2, 4, 6, 8 and 10.
            List<int> falls = new List<int>();
            int taps = 0, health = 5;
            bool boss03 = false;
            // At each drop in the boss bar's child count, this records the taps minus the notes
            // still under noteParent. It also notes whether, at health 3, some AudioSource is
            // playing a clip named HuaYuanBoss03.
            Func<bool> watch = () =>
            {
                if (bossBar.childCount == health) return false;
                health = bossBar.childCount;
                falls.Add(taps - noteParent.childCount);
                boss03 |= health == 3 && Array.Exists(UnityEngine.Object.FindObjectsOfType<AudioSource>(), s => s.isPlaying && s.clip.name == "HuaYuanBoss03");
                return false;
            };
            List<int> at = new List<int>();
            // Holds the index of each note in Song, so at[n + 1] - 1 is the character before the
            // next note, which is a space when a gap comes first.
            for (int i = 0; i < Song.Length; i++) if (Song[i] != ' ') at.Add(i);
            for (int n = 0; n < at.Count; n++)
            {
                Transform key = KeyAtBase(watch);
                Assert.Equal(Song[at[n]].ToString(), key.name);
                Assert.True(Is(key, "huxi") && Is(pianoKey.Find(key.name).GetChild(0), "QiSeHua_Ui1"));
                if (n + 1 < at.Count)
                {
                    // The next key came once this one had fallen 280 (320 after a gap), within a frame's fall.
                    Assert.Equal(2, Keys.Count);
                    // For example, after key "4" at index 3 the next note is at index 5 and
                    // Song[4] is a space, so the expected spacing is 320 instead of 280.
                    float gap = Keys[1].position.y - key.position.y - (Song[at[n + 1] - 1] == ' ' ? 320 : 280);
                    Assert.InRange(gap, 0f, 250f / 30);
                }
                if (n == 0)
                {
                    // The first key stays at the base height to 3 decimals through half a second
                    // more, so the resist holds it there.
                    Engine.RunFor(0.5f);
                    Assert.Equal(BaseY, key.position.y, 3);
                }
                Tap(key.name);
                taps++;
                // A right tap hides the key and takes it off the falling list. For example, "5"
                // plays clips[4] and adds a note whose texture comes from the material named "5".
                Assert.False(key.gameObject.activeSelf);
                Assert.False(Keys.Contains(key));
                Assert.True(Is(pianoKey.Find(key.name).GetChild(0), "QiSeHua_Ui2"));
                AudioSource piano = PianoSoundManager.soundManager.GetComponent<AudioSource>();
                Assert.Same(clips[Song[at[n]] - '1'], piano.clip);
                RawImage note = noteParent.GetChild(noteParent.childCount - 1).GetComponent<RawImage>();
                Assert.Same(Resources.Load<Material>("Scenes/MaxGames/MaxGame01/MaterialNoteTexture/" + key.name).mainTexture, note.texture);
            }
            float end = Time.time;
            Assert.False(Lua("IsGameFinish"));
            Assert.True(Engine.RunUntil(() => watch() || Lua("IsVictory"), 2f));
            // Victory arrives between 0.59 and 0.64 s after the last tap, not at the tap itself.
            Assert.InRange(Time.time - end, 0.59f, 0.64f);
            Assert.True(Lua("IsGameFinish"));
            Assert.False(bossBar.gameObject.activeSelf);
            // Waiting until noteParent is empty lets watch see the final health drop.
            Assert.True(Engine.RunUntil(() => watch() || noteParent.childCount == 0, 2f));
            Assert.Equal(new[] { 2, 4, 6, 8, 10 }, falls);
            Assert.True(boss03);
            Assert.True(Is(boss, "Boss_BeiGongJi"));
            Assert.Equal(3, roleBar.childCount);
            Assert.Empty(Errors);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("11 0")]
        public void OnlyTheLastNoteWinsWhenTheScoreHasOneNoteOrEndsInAGap(string score)
        {
            PianoEventMessage.MusicScore = score;
            // The count leaves out spaces and '0', so "11 0" has 2 notes; only the tap on the last
            // one sets IsVictory within 1 s.
            for (int left = score.Replace(" ", "").Replace("0", "").Length; left > 0; left--)
            {
                Tap(KeyAtBase(() => false).name);
                Assert.Equal(left == 1, Engine.RunUntil(() => Lua("IsVictory"), 1f));
            }
            Assert.Empty(Errors);
        }

        [Fact]
        public void AWrongTapCostsOneRoleHealthChildAndLosingTheLastEndsTheGameLost()
        {
            Transform key = KeyAtBase(() => false);
            // The first key of the score is "1", so tapping "2" is wrong: the role loses one
            // child, the boss plays Boss_gongji, and the key stays first on the falling list and
            // active.
            Tap("2");
            Assert.Equal(2, roleBar.childCount);
            Assert.True(Is(boss, "Boss_gongji"));
            Assert.Same(key, Keys[0]);
            Assert.True(key.gameObject.activeSelf);
            Assert.False(Lua("IsGameFinish"));

            Tap("3");
            Tap("4");
            // The third wrong tap empties the role bar, ending the game as lost. Both falling keys
            // under keyParent are then hidden, and a tap on the right key no longer adds a note or
            // removes the key.
            Assert.Equal(0, roleBar.childCount);
            Assert.True(Lua("IsGameFinish"));
            Assert.False(Lua("IsVictory"));
            Assert.Equal(2, keyParent.childCount);
            foreach (Transform k in keyParent) Assert.False(k.gameObject.activeSelf);
            Tap("1");
            Assert.Same(key, Keys[0]);
            Assert.Equal(0, noteParent.childCount);
            Assert.Empty(Errors);
        }

        [Fact]
        public void ATapBeforeTheSongStartsDoesNothing()
        {
            // No key has fallen yet after 5 s, so a tap costs nothing and starts nothing; the
            // first key then appears within 3 s more.
            Engine.RunFor(5f);
            Tap("1");
            Assert.Equal(3, roleBar.childCount);
            Assert.True(Is(boss, "Boss_idle"));
            Assert.Equal(0, noteParent.childCount);
            Assert.Empty(Keys);
            Assert.True(Engine.RunUntil(() => Keys.Count == 1, 3f));
            Assert.Equal(3, roleBar.childCount);
            Assert.Empty(Errors);
        }
    }
}
