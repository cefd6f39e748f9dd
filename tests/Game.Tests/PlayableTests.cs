/*
 * Each test builds a PlayableGraph whose resolver is a Table that maps exposed names to scene
 * objects. It creates a clip's playable from an in-memory asset, plays the graph and steps the
 * engine, then checks what the clip did to the scene or to Lua. The Lua tests call StartLua first,
 * which hooks the log so that error and exception messages collect in errors, and Dispose closes
 * that manager. The last test drives the MyPlayableEx helpers on bare playables and compares times
 * within the Near tolerance.
 */
using System.Collections.Generic;
using Anima2D;
using Es.InkPainter;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.Playables;
using Xunit;

namespace Game.Tests
{
    /// <summary>Timeline clips and Lua playables played in a graph, and MyPlayableEx.</summary>
    public class PlayableTests : EngineTest
    {
        /// <summary>The scene objects that a graph's exposed references name.</summary>
        class Table : Dictionary<PropertyName, Object>, IExposedPropertyTable
        {
            /// <summary>
            /// An unknown name leaves o null and idValid false, because TryGetValue reports the
            /// miss and outputs the default.
            /// </summary>
            public Object GetReferenceValue(PropertyName id, out bool idValid)
            {
                Object o;
                idValid = TryGetValue(id, out o);
                return o;
            }
        }

        /// <summary>
        /// Every ExposedReference a clip resolves in this graph looks up its exposedName here. A
        /// reference whose name is not a key falls back to its defaultValue, which is how gmObj03
        /// and pose are set in later tests.
        /// </summary>
        static PlayableGraph Graph(Table table)
        {
            PlayableGraph graph = PlayableGraph.Create();
            graph.SetResolver(table);
            return graph;
        }

        /// <summary>
        /// The asset exists only in memory, and no asset file backs it.
        /// </summary>
        static T Asset<T>() where T : ScriptableObject { return ScriptableObject.CreateInstance<T>(); }

        LuaManager luaMgr;
        readonly List<string> errors = new List<string>();

        /// <summary>
        /// The log hook is added before the manager starts, so errors raised while Lua loads are
        /// collected too, each stored as its text followed by its stack. Only the first step of the
        /// OnLoadPreType enumerator runs before GetLuaState is read.
        /// </summary>
        LuaState StartLua()
        {
            Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Error || type == LogType.Exception) errors.Add(text + stack); };
            luaMgr = AppFacade.Instance.AddManager<LuaManager>("LuaManager");
            luaMgr.OnLoadPreType().MoveNext();
            return LuaManager.GetLuaState();
        }

        /// <summary>
        /// luaMgr is still null in tests that never call StartLua, so Close is skipped for them.
        /// </summary>
        public override void Dispose()
        {
            if (luaMgr != null) luaMgr.Close();
            base.Dispose();
        }

        [Fact]
        public void ALuaXxxPlayableInAPlayingGraphRunsItsLuaInstanceWithItsData()
        {
            LuaState lua = StartLua();
            // Each hook appends its own name, the data's 'word' value ('?' when unset), and
            // whether behaviour.xxxData is the very table passed as data. An entry like
            // "OnBehaviourPlay hi true" therefore shows that the resolved asset reached the
            // constructor and the behaviour as one object.
            lua.DoString(@"
                calls = {}
                local Cls = {}
                Cls.__index = Cls
                XxxPlayableBehaviourParse = {}
                function XxxPlayableBehaviourParse.NewXxxPlayableBehaviour(behaviour, data)
                    return setmetatable({behaviour = behaviour, data = data}, Cls)
                end
                for _, hook in ipairs({'OnPlayableCreate', 'OnBehaviourPlay', 'OnBehaviourPause', 'OnPlayableDestroy'}) do
                    Cls[hook] = function(self, playable)
                        table.insert(calls, hook .. ' ' .. self.data:GetValue('word', '?') .. ' ' .. tostring(self.behaviour.xxxData == self.data))
                    end
                end", "parse");
            LuaKVData data = Asset<LuaKVData>();
            data.SetValue("word", "hi");
            LuaXxxPlayable clip = Asset<LuaXxxPlayable>();
            // "data" matches the Table key added on the next line, so the reference resolves to
            // the LuaKVData holding word = hi.
            clip.xxxData.exposedName = "data";
            PlayableGraph graph = Graph(new Table { { "data", data } });

            Playable playable = clip.CreatePlayable(graph, null);
            graph.Play();
            Engine.RunFor(0.5f);
            // After half a second of play the clip's local time is 0.5, compared to two decimal
            // places.
            Assert.Equal(0.5, MyPlayableEx.GetTime(playable), 2);
            // The test never pauses the graph itself, so the OnBehaviourPause entry in the list
            // below is produced by this Destroy, ahead of OnPlayableDestroy.
            graph.Destroy();
            Assert.Equal("OnPlayableCreate hi true,OnBehaviourPlay hi true,OnBehaviourPause hi true,OnPlayableDestroy hi true",
                lua.DoString<string>("return table.concat(calls, ',')", "calls"));
            Assert.Empty(errors);
        }

        [Fact]
        public void ALuaXxxPlayableWithoutItsLuaConstructorPlaysOnTheBaseBehaviour()
        {
            // No XxxPlayableBehaviourParse table is defined here, and the test only asserts that a
            // create, play, step and destroy log no error.
            StartLua();
            PlayableGraph graph = Graph(new Table());
            Asset<LuaXxxPlayable>().CreatePlayable(graph, null);
            graph.Play();
            Engine.Step();
            graph.Destroy();
            Assert.Empty(errors);
        }

        [Fact]
        public void AUnityEventClipOnAFunctionTrackInvokesItsEventEachTimeItStartsPlaying()
        {
            UnityEventPlayableData target = new GameObject("events").AddComponent<UnityEventPlayableData>();
            int fired = 0;
            target.funEvent.AddListener(() => fired++);
            UnityEventPlayable clip = Asset<UnityEventPlayable>();
            clip.eventData.exposedName = "ev";
            PlayableGraph graph = Graph(new Table { { "ev", target } });
            // The event clip becomes input 0 of the function track at full weight, so it plays
            // when the track plays.
            Playable track = Asset<FunctionPlayableTrack>().CreatePlayable(graph, null);
            MyPlayableEx.AddInput(track, clip.CreatePlayable(graph, null), 0, 1f);

            // Creating the playables alone does not raise the event.
            Assert.Equal(0, fired);
            graph.Play();
            Assert.Equal(1, fired);
            Playable playing = MyPlayableEx.GetInput(track, 0);
            // Pausing and then playing the same input counts as a second start, which brings fired
            // from 1 to 2.
            MyPlayableEx.Pause(playing);
            MyPlayableEx.Play(playing);
            Assert.Equal(2, fired);
            graph.Destroy();
        }

        /// <summary>
        /// Each object gets a Renderer whose Standard material carries a 4x4 texture for the canvas
        /// to paint on.
        /// </summary>
        static GameObject Paintable(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Standard")) { mainTexture = new Texture2D(4, 4) };
            return go;
        }

        [Fact]
        public void InkCanvasClipsAddAndDisableTheCanvasesOfTheirResolvedObjects()
        {
            // other is never named in the Table or set as a default, so it serves as a control
            // that must stay without a canvas.
            GameObject a = Paintable("a"), b = Paintable("b"), other = Paintable("other");
            AddInkCanvasPlayable add = Asset<AddInkCanvasPlayable>();
            add.gmObj01.exposedName = "a";
            // gmObj03 has no exposed name, so it resolves to its default value, b.
            add.gmObj03.defaultValue = b;
            DisableInkCanvasPlayable disable = Asset<DisableInkCanvasPlayable>();
            disable.gmObj02.exposedName = "b";
            PlayableGraph graph = Graph(new Table { { "a", a }, { "b", b } });

            add.CreatePlayable(graph, null);
            // Creating the playable does not add anything yet. The canvases and colliders appear
            // once the graph plays.
            Assert.Null(a.GetComponent<InkCanvas>());
            graph.Play();
            Assert.True(a.GetComponent<InkCanvas>().enabled && a.GetComponent<MeshCollider>().enabled);
            Assert.True(b.GetComponent<InkCanvas>().enabled);
            Assert.Null(other.GetComponent<InkCanvas>());

            // The graph is already playing, and the assertions below run with no further Play or
            // engine step.
            disable.CreatePlayable(graph, null);
            Assert.True(a.GetComponent<InkCanvas>().enabled);
            // Only b, the object named by gmObj02, loses its canvas and collider, while a keeps
            // both enabled.
            Assert.False(b.GetComponent<InkCanvas>().enabled || b.GetComponent<MeshCollider>().enabled);
            graph.Destroy();
        }

        [Fact]
        public void ALoadPoseClipSetsThePoseOnTheResolvedManagersBones()
        {
            GameObject body = new GameObject("body");
            GameObject arm = new GameObject("arm");
            // arm sits directly under body, so the pose entry's path "arm" names it relative to
            // the manager's object.
            arm.transform.SetParent(body.transform);
            Pose pose = Asset<Pose>();
            pose.entries.Add(new Pose.PoseEntry { path = "arm", localPosition = new Vector3(1, 2, 0), localRotation = Quaternion.identity, localScale = Vector3.one });
            LoadPosePlayable clip = Asset<LoadPosePlayable>();
            clip.posMgr.exposedName = "mgr";
            // The pose comes from the reference's default value, while the manager is resolved
            // through the "mgr" key.
            clip.pose.defaultValue = pose;
            PlayableGraph graph = Graph(new Table { { "mgr", body.AddComponent<PoseManager>() } });

            clip.CreatePlayable(graph, null);
            graph.Play();
            // Only the local position is checked, which must equal the pose entry's (1, 2, 0).
            Assert.Equal(new Vector3(1, 2, 0), arm.transform.localPosition);
            graph.Destroy();
        }

        [Fact]
        public void MyPlayableExConnectsInputsAndReadsWeightsAndTimesBack()
        {
            PlayableGraph graph = PlayableGraph.Create();
            // mixer starts with one input port, and a and b have none.
            Playable mixer = Playable.Create(graph, 1), a = Playable.Create(graph), b = Playable.Create(graph);
            MyPlayableEx.ConnectInput(mixer, 0, a, 0, 0.25f);
            // AddInput returns the index of the port it appends, which is 1 here because port 0
            // already holds a.
            Assert.Equal(1, MyPlayableEx.AddInput(mixer, b, 0, 0.75f));
            Assert.Equal(2, MyPlayableEx.GetInputCount(mixer));
            Assert.Equal(b, MyPlayableEx.GetInput(mixer, 1));
            Assert.Equal(mixer, MyPlayableEx.GetOutput(a, 0));
            // The weight is set by naming the connected playable rather than the port, so a's port
            // 0 changes from 0.25 to 0.5 and b keeps 0.75.
            MyPlayableEx.SetInputWeight<Playable, Playable>(mixer, a, 0.5f);
            Assert.Equal(new[] { 0.5f, 0.75f }, new[] { MyPlayableEx.GetInputWeight(mixer, 0), MyPlayableEx.GetInputWeight(mixer, 1) });

            // With speed 2 and a duration of 1.5, one second of play takes b to time 2.0, past its
            // duration, so b is done while a, which has no duration set, is not.
            MyPlayableEx.SetSpeed(b, 2);
            MyPlayableEx.SetDuration(b, 1.5);
            graph.Play();
            Engine.RunFor(1f);
            Assert.Equal(new[] { 1.0, 1.0, 2.0 }, new[] { MyPlayableEx.GetTime(mixer), MyPlayableEx.GetTime(a), MyPlayableEx.GetTime(b) }, new Near());
            Assert.True(MyPlayableEx.IsDone(b));
            Assert.False(MyPlayableEx.IsDone(a));

            MyPlayableEx.Pause(a);
            // The 0.5 s delay holds the mixer and the inputs it drives. Over the next second the
            // mixer gains 0.5 (1.0 to 1.5), b gains 0.5 × 2 = 1.0 (2.0 to 3.0), and the paused a
            // stays at 1.0.
            MyPlayableEx.SetDelay(mixer, 0.5);
            Assert.True(MyPlayableEx.IsDelayed(mixer));
            Engine.RunFor(1f);
            Assert.False(MyPlayableEx.IsDelayed(mixer));
            Assert.Equal(PlayState.Paused, MyPlayableEx.GetPlayState(a));
            Assert.Equal(new[] { 1.5, 1.0, 3.0 }, new[] { MyPlayableEx.GetTime(mixer), MyPlayableEx.GetTime(a), MyPlayableEx.GetTime(b) }, new Near());

            // With propagation on, setting the mixer's time also sets a and b to 5, and the
            // mixer's previous time is then its old 1.5.
            MyPlayableEx.SetPropagateSetTime(mixer, true);
            MyPlayableEx.SetTime(mixer, 5);
            Assert.Equal(new[] { 5.0, 5.0, 1.5 }, new[] { MyPlayableEx.GetTime(a), MyPlayableEx.GetTime(b), MyPlayableEx.GetPreviousTime(mixer) }, new Near());

            // Destroying an input leaves its port on the mixer, which now reads back as
            // Playable.Null.
            MyPlayableEx.Destroy(a);
            Assert.False(MyPlayableEx.IsValid(a));
            Assert.Equal(Playable.Null, MyPlayableEx.GetInput(mixer, 0));
            graph.Destroy();
        }

        /// <summary>
        /// The tolerance is 0.05, and GetHashCode returns 0 for every value, so Equals alone
        /// decides each comparison.
        /// </summary>
        class Near : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return System.Math.Abs(x - y) < 0.05; }
            public int GetHashCode(double d) { return 0; }
        }
    }
}
