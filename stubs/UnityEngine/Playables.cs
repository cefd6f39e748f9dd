// Stand-in of the Unity engine (no Unity here): playables. A PlayableGraph holds playables joined
// from an output of one to an input of another, each input with a weight. While a graph plays, the
// engine evaluates it once a frame with the game's delta time: every playable that feeds no other
// (a root) gets PrepareFrame, then its inputs in turn, then ProcessFrame likewise; a playing
// playable's local time advances by the delta times its speed, and its inputs get that scaled delta.
// Play and Stop of the graph, Play and Pause of a playable, delays and Destroy call the behaviours'
// callbacks. Nothing is rendered or mixed.
using System;
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine
{
    public struct PropertyName
    {
        /// <summary>
        /// Keeps the name itself, and ToString returns it, so a default PropertyName gives null.
        /// Unity's PropertyName holds only an integer id derived from the name.
        /// </summary>
        readonly string m_Name;
        public PropertyName(string name) { m_Name = name; }
        public static implicit operator PropertyName(string name) { return new PropertyName(name); }
        public override string ToString() { return m_Name; }
    }

    /// <summary>Where exposed references find their scene objects by name.</summary>
    public interface IExposedPropertyTable
    {
        Object GetReferenceValue(PropertyName id, out bool idValid);
    }

    /// <summary>A reference from an asset to a scene object: its name in the resolver, else the default value.</summary>
    [Serializable]
    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;
        public Object defaultValue;

        public T Resolve(IExposedPropertyTable resolver)
        {
            if (resolver != null)
            {
                bool valid;
                Object value = resolver.GetReferenceValue(exposedName, out valid);
                if (valid) return value as T;
            }
            return defaultValue as T;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum DirectorUpdateMode { DSPClock = 0, GameTime = 1, UnscaledGameTime = 2, Manual = 3 }
    public enum PlayState { Paused = 0, Playing = 1 }

    /// <summary>What a callback learns of the frame: the delta reaching the playable and its input weight.</summary>
    public struct FrameData
    {
        public float deltaTime { get; internal set; }
        public float weight { get; internal set; }
    }

    public abstract class PlayableBehaviour : ICloneable
    {
        public virtual void OnGraphStart(Playable playable) { }
        public virtual void OnGraphStop(Playable playable) { }
        public virtual void OnPlayableCreate(Playable playable) { }
        public virtual void OnPlayableDestroy(Playable playable) { }
        public virtual void OnBehaviourDelay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
        public virtual void PrepareData(Playable playable, FrameData info) { }
        public virtual void PrepareFrame(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }
        public virtual object Clone() { return MemberwiseClone(); }
    }

    /// <summary>One end of a connection: the playable at the other side and its port; inputs keep a weight.</summary>
    internal sealed class Link
    {
        internal PlayableNode node;
        internal int port;
        internal float weight;
    }

    internal sealed class PlayableNode
    {
        internal GraphData graph;
        internal PlayableBehaviour behaviour;
        internal readonly List<Link> inputs = new List<Link>();
        internal readonly List<Link> outputs = new List<Link> { new Link() };
        internal double time, previousTime, delay, speed = 1, duration = double.MaxValue;
        internal bool done, propagateSetTime, destroyed;
        internal PlayState state = PlayState.Playing;
        internal bool running; // OnBehaviourPlay (or OnBehaviourDelay) given and no pause since

        internal Playable Handle { get { return new Playable(new PlayableHandle(this)); } }

        /// <summary>Starts a playing playable of a playing graph: delayed first while its delay lasts.</summary>
        internal void Start()
        {
            if (running || state != PlayState.Playing || !graph.playing) return;
            running = true;
            if (behaviour == null) return;
            if (delay > 0) behaviour.OnBehaviourDelay(Handle, new FrameData());
            else behaviour.OnBehaviourPlay(Handle, new FrameData());
        }

        internal void Pause()
        {
            if (!running) return;
            running = false;
            if (behaviour != null) behaviour.OnBehaviourPause(Handle, new FrameData());
        }

        internal void Resize(List<Link> ports, int count, bool isInput)
        {
            for (int i = ports.Count - 1; i >= count; i--) { Disconnect(ports[i], isInput); ports.RemoveAt(i); }
            while (ports.Count < count) ports.Add(new Link());
        }

        static void Disconnect(Link link, bool isInput)
        {
            if (link.node == null) return;
            Link other = isInput ? link.node.outputs[link.port] : link.node.inputs[link.port];
            other.node = null;
            link.node = null;
        }

        internal void Destroy()
        {
            foreach (Link l in inputs) Disconnect(l, true);
            foreach (Link l in outputs) Disconnect(l, false);
            graph.nodes.Remove(this);
            if (behaviour != null) behaviour.OnPlayableDestroy(Handle);
            destroyed = true;
        }
    }

    internal sealed class GraphData
    {
        internal static readonly List<GraphData> s_Playing = new List<GraphData>();
        internal readonly List<PlayableNode> nodes = new List<PlayableNode>();
        internal IExposedPropertyTable resolver;
        internal bool playing, destroyed;

        internal void Evaluate(float deltaTime)
        {
            List<PlayableNode> order = new List<PlayableNode>();
            List<FrameData> frames = new List<FrameData>();
            // A root here is any playable whose output ports are all unconnected, so a playable
            // that is connected to nothing is still evaluated each frame. Unity evaluates only the
            // playables that are reachable from a PlayableOutput of the graph.
            foreach (PlayableNode root in nodes.ToArray())
                if (root.outputs.TrueForAll(l => l.node == null)) Visit(root, deltaTime, 1f, order, frames);
            for (int i = 0; i < order.Count; i++)
                if (order[i].behaviour != null && !order[i].destroyed) order[i].behaviour.PrepareFrame(order[i].Handle, frames[i]);
            // ProcessFrame is always given null as its player data here. Unity passes the user
            // data of the output that the playable feeds.
            for (int i = 0; i < order.Count; i++)
                if (order[i].behaviour != null && !order[i].destroyed) order[i].behaviour.ProcessFrame(order[i].Handle, frames[i], null);
        }

        /// <summary>Advances a playable's time (or its delay) and lists it, then its inputs, once each.</summary>
        static void Visit(PlayableNode n, float deltaTime, float weight, List<PlayableNode> order, List<FrameData> frames)
        {
            if (order.Contains(n)) return;
            order.Add(n);
            frames.Add(new FrameData { deltaTime = deltaTime, weight = weight });
            float passed = 0f;
            if (n.state == PlayState.Playing && n.delay > 0)
            {
                n.delay -= deltaTime;
                if (n.delay <= 0) { n.delay = 0; n.running = false; n.Start(); }
            }
            else if (n.state == PlayState.Playing)
            {
                passed = (float)(deltaTime * n.speed);
                n.previousTime = n.time;
                n.time += passed;
                if (n.time >= n.duration) n.done = true;
            }
            foreach (Link input in n.inputs)
                if (input.node != null) Visit(input.node, passed, input.weight, order, frames);
        }
    }

    public struct PlayableHandle
    {
        internal readonly PlayableNode node;
        internal PlayableHandle(PlayableNode node) { this.node = node; }
        public bool IsValid() { return node != null && !node.destroyed; }
    }

    public interface IPlayable
    {
        PlayableHandle GetHandle();
    }

    public struct Playable : IPlayable
    {
        readonly PlayableHandle m_Handle;
        internal Playable(PlayableHandle handle) { m_Handle = handle; }
        public static Playable Null { get { return new Playable(); } }
        public PlayableHandle GetHandle() { return m_Handle; }

        /// <summary>A playable without a behaviour (a mixer), with the given number of free inputs.</summary>
        public static Playable Create(PlayableGraph graph, int inputCount = 0) { return Make(graph, null, inputCount); }

        internal static Playable Make(PlayableGraph graph, PlayableBehaviour behaviour, int inputCount)
        {
            PlayableNode n = new PlayableNode { graph = graph.Data, behaviour = behaviour };
            n.Resize(n.inputs, inputCount, true);
            graph.Data.nodes.Add(n);
            if (behaviour != null) behaviour.OnPlayableCreate(n.Handle);
            n.Start();
            return n.Handle;
        }
    }

    /// <summary>A playable run by the given behaviour.</summary>
    public struct ScriptPlayable<T> : IPlayable where T : PlayableBehaviour, new()
    {
        readonly Playable m_Playable;
        ScriptPlayable(Playable playable) { m_Playable = playable; }
        public PlayableHandle GetHandle() { return m_Playable.GetHandle(); }

        public static ScriptPlayable<T> Create(PlayableGraph graph, T template, int inputCount = 0)
        {
            // The template object itself becomes the behaviour here, so two playables created from
            // one template share a single behaviour and its state, and later changes to the
            // template reach the playable. Unity gives each playable a clone of the template, and
            // its Clone method is not called here.
            return new ScriptPlayable<T>(Playable.Make(graph, template ?? new T(), inputCount));
        }

        public static implicit operator Playable(ScriptPlayable<T> playable) { return playable.m_Playable; }
    }

    public struct PlayableGraph
    {
        readonly GraphData m_Data;
        PlayableGraph(GraphData data) { m_Data = data; }
        internal GraphData Data { get { if (!IsValid()) throw new InvalidOperationException("The PlayableGraph is invalid."); return m_Data; } }
        internal static PlayableGraph Of(GraphData data) { return new PlayableGraph(data); }

        public static PlayableGraph Create() { return new PlayableGraph(new GraphData()); }
        public bool IsValid() { return m_Data != null && !m_Data.destroyed; }
        public void SetResolver(IExposedPropertyTable resolver) { Data.resolver = resolver; }
        public IExposedPropertyTable GetResolver() { return Data.resolver; }

        /// <summary>Graph start for every playable, then play for those playing; the engine evaluates it each frame.</summary>
        public void Play()
        {
            GraphData g = Data;
            if (g.playing) return;
            g.playing = true;
            GraphData.s_Playing.Add(g);
            foreach (PlayableNode n in g.nodes.ToArray()) if (n.behaviour != null) n.behaviour.OnGraphStart(n.Handle);
            foreach (PlayableNode n in g.nodes.ToArray()) n.Start();
        }

        /// <summary>Pause for the running playables, then graph stop for every playable.</summary>
        public void Stop()
        {
            GraphData g = Data;
            if (!g.playing) return;
            foreach (PlayableNode n in g.nodes.ToArray()) n.Pause();
            g.playing = false;
            GraphData.s_Playing.Remove(g);
            foreach (PlayableNode n in g.nodes.ToArray()) if (n.behaviour != null) n.behaviour.OnGraphStop(n.Handle);
        }

        /// <summary>Stops the graph and destroys each of its playables.</summary>
        public void Destroy()
        {
            Stop();
            foreach (PlayableNode n in m_Data.nodes.ToArray()) n.Destroy();
            m_Data.destroyed = true;
        }

        /// <summary>Called by the engine once a frame.</summary>
        internal static void EvaluatePlaying(float deltaTime)
        {
            foreach (GraphData g in GraphData.s_Playing.ToArray()) if (g.playing) g.Evaluate(deltaTime);
        }
    }

    /// <summary>The operations on any playable, by its handle; an invalid one throws.</summary>
    public static class PlayableExtensions
    {
        static PlayableNode N<U>(U playable) where U : struct, IPlayable
        {
            PlayableNode n = playable.GetHandle().node;
            if (n == null || n.destroyed) throw new InvalidOperationException("This playable is not valid.");
            return n;
        }

        static void Connect(PlayableNode source, int sourceOutputIndex, PlayableNode dest, int inputIndex)
        {
            Link output = source.outputs[sourceOutputIndex], input = dest.inputs[inputIndex];
            if (output.node != null || input.node != null) throw new InvalidOperationException("Cannot connect: a port is already connected.");
            output.node = dest; output.port = inputIndex;
            input.node = source; input.port = sourceOutputIndex;
        }

        public static bool IsValid<U>(this U playable) where U : struct, IPlayable { return playable.GetHandle().IsValid(); }
        public static PlayableGraph GetGraph<U>(this U playable) where U : struct, IPlayable { return PlayableGraph.Of(N(playable).graph); }
        public static bool CanChangeInputs<U>(this U playable) where U : struct, IPlayable { return N(playable) != null; }
        public static bool CanSetWeights<U>(this U playable) where U : struct, IPlayable { return N(playable) != null; }
        public static bool CanDestroy<U>(this U playable) where U : struct, IPlayable { return N(playable) != null; }
        public static void Destroy<U>(this U playable) where U : struct, IPlayable { N(playable).Destroy(); }

        public static int AddInput<U, V>(this U playable, V sourcePlayable, int sourceOutputIndex, float weight = 0f) where U : struct, IPlayable where V : struct, IPlayable
        {
            PlayableNode n = N(playable);
            int index = n.inputs.Count;
            n.Resize(n.inputs, index + 1, true);
            Connect(N(sourcePlayable), sourceOutputIndex, n, index);
            n.inputs[index].weight = weight;
            return index;
        }
        public static void ConnectInput<U, V>(this U playable, int inputIndex, V sourcePlayable, int sourceOutputIndex) where U : struct, IPlayable where V : struct, IPlayable
        {
            Connect(N(sourcePlayable), sourceOutputIndex, N(playable), inputIndex);
        }
        public static void ConnectInput<U, V>(this U playable, int inputIndex, V sourcePlayable, int sourceOutputIndex, float weight) where U : struct, IPlayable where V : struct, IPlayable
        {
            ConnectInput(playable, inputIndex, sourcePlayable, sourceOutputIndex);
            N(playable).inputs[inputIndex].weight = weight;
        }

        public static int GetInputCount<U>(this U playable) where U : struct, IPlayable { return N(playable).inputs.Count; }
        public static void SetInputCount<U>(this U playable, int value) where U : struct, IPlayable { PlayableNode n = N(playable); n.Resize(n.inputs, value, true); }
        public static int GetOutputCount<U>(this U playable) where U : struct, IPlayable { return N(playable).outputs.Count; }
        public static void SetOutputCount<U>(this U playable, int value) where U : struct, IPlayable { PlayableNode n = N(playable); n.Resize(n.outputs, value, false); }
        public static Playable GetInput<U>(this U playable, int inputPort) where U : struct, IPlayable
        {
            PlayableNode other = N(playable).inputs[inputPort].node;
            return other == null ? Playable.Null : other.Handle;
        }
        public static Playable GetOutput<U>(this U playable, int outputPort) where U : struct, IPlayable
        {
            PlayableNode other = N(playable).outputs[outputPort].node;
            return other == null ? Playable.Null : other.Handle;
        }
        public static float GetInputWeight<U>(this U playable, int inputIndex) where U : struct, IPlayable { return N(playable).inputs[inputIndex].weight; }
        public static void SetInputWeight<U>(this U playable, int inputIndex, float weight) where U : struct, IPlayable { N(playable).inputs[inputIndex].weight = weight; }
        /// <summary>Sets the weight of the input port that the given playable is connected to.</summary>
        public static void SetInputWeight<U, V>(this U playable, V input, float weight) where U : struct, IPlayable where V : struct, IPlayable
        {
            PlayableNode n = N(playable), source = N(input);
            n.inputs[n.inputs.FindIndex(l => l.node == source)].weight = weight;
        }

        public static PlayState GetPlayState<U>(this U playable) where U : struct, IPlayable { return N(playable).state; }
        public static void Play<U>(this U playable) where U : struct, IPlayable { PlayableNode n = N(playable); n.state = PlayState.Playing; n.Start(); }
        public static void Pause<U>(this U playable) where U : struct, IPlayable { PlayableNode n = N(playable); n.state = PlayState.Paused; n.Pause(); }
        public static double GetDelay<U>(this U playable) where U : struct, IPlayable { return N(playable).delay; }
        public static void SetDelay<U>(this U playable, double delay) where U : struct, IPlayable { N(playable).delay = delay; }
        public static bool IsDelayed<U>(this U playable) where U : struct, IPlayable { return N(playable).delay > 0; }
        public static double GetDuration<U>(this U playable) where U : struct, IPlayable { return N(playable).duration; }
        public static void SetDuration<U>(this U playable, double value) where U : struct, IPlayable { N(playable).duration = value; }
        public static bool IsDone<U>(this U playable) where U : struct, IPlayable { return N(playable).done; }
        public static void SetDone<U>(this U playable, bool value) where U : struct, IPlayable { N(playable).done = value; }
        public static double GetSpeed<U>(this U playable) where U : struct, IPlayable { return N(playable).speed; }
        public static void SetSpeed<U>(this U playable, double value) where U : struct, IPlayable { N(playable).speed = value; }
        public static double GetTime<U>(this U playable) where U : struct, IPlayable { return N(playable).time; }
        public static double GetPreviousTime<U>(this U playable) where U : struct, IPlayable { return N(playable).previousTime; }
        public static bool GetPropagateSetTime<U>(this U playable) where U : struct, IPlayable { return N(playable).propagateSetTime; }
        public static void SetPropagateSetTime<U>(this U playable, bool value) where U : struct, IPlayable { N(playable).propagateSetTime = value; }

        /// <summary>Sets the local time; with propagation on, each connected input is set to it too (and its inputs when it propagates as well).</summary>
        public static void SetTime<U>(this U playable, double value) where U : struct, IPlayable
        {
            PlayableNode n = N(playable);
            n.previousTime = n.time;
            n.time = value;
            if (n.propagateSetTime)
                foreach (Link input in n.inputs) if (input.node != null) SetTime(input.node.Handle, value);
        }
    }

    /// <summary>An asset that makes playables in a graph; owner is the object that plays it.</summary>
    public abstract class PlayableAsset : ScriptableObject
    {
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }
}
