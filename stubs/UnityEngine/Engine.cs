// Stand-in of the Unity engine (no Unity here): the frame loop that Unity's player runs. The host
// (play/) and the tests call Reset, then Step, RunFor or RunUntil; time is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly Queue<Action> mainThreadQueue = new Queue<Action>();

        internal static SceneData ActiveScene { get { return SceneManager.Active; } }

        /// <summary>
        /// Destroys every object (their OnDestroy runs) and clears the engine's state: time, scenes, input,
        /// player prefs, loaded assets. The start scene is an empty scene named sceneName; dataPath is
        /// Application.dataPath, the game's Assets folder.
        /// </summary>
        public static void Reset(string dataPath, string sceneName = "Start")
        {
            foreach (GameObject root in Roots()) Object.DestroyImmediate(root);
            behaviours.Clear(); coroutines.Clear(); pendingDestroy.Clear(); operations.Clear();
            lock (mainThreadQueue) mainThreadQueue.Clear();
            Playables.GraphData.s_Playing.Clear();
            Time.Reset();
            Application.Reset(dataPath);
            Screen.SetResolution(1920, 1080, true);
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Resources.Reset();
            SceneManager.Reset(sceneName);
        }

        /// <summary>Runs an action on the frame loop: safe to call from any thread.</summary>
        public static void RunOnMainThread(Action action) { lock (mainThreadQueue) mainThreadQueue.Enqueue(action); }

        /// <summary>One frame: time, finished operations, Start, Update, coroutines, LateUpdate, end of frame, destroys.</summary>
        public static void Step()
        {
            Time.Advance();
            while (true)
            {
                Action a;
                lock (mainThreadQueue) { if (mainThreadQueue.Count == 0) break; a = mainThreadQueue.Dequeue(); }
                try { a(); } catch (Exception e) { Debug.LogException(e); }
            }
            foreach (AsyncOperation op in operations.ToArray())
                if (op.TryComplete()) operations.Remove(op);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled) { b.m_Started = true; Invoke(b, "Start", null); }
            // Only Update and LateUpdate are sent each frame; no FixedUpdate or physics step runs,
            // while Unity calls FixedUpdate at its fixed timestep.
            Send("Update");
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.Done && c.Ready(false)) Advance(c);
            Playables.PlayableGraph.EvaluatePlaying(Time.deltaTime);
            Send("LateUpdate");
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.Done && c.Ready(true)) Advance(c);
            foreach (KeyValuePair<Object, float> d in pendingDestroy.ToArray())
            {
                if (d.Value > Time.time) continue;
                pendingDestroy.Remove(d);
                if (d.Key) d.Key.DestroyNow();
            }
        }

        /// <summary>Steps until the given seconds of game time have passed.</summary>
        public static void RunFor(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end - 1e-4f) Step();
        }

        /// <summary>Steps until the condition holds; false when maxSeconds of game time pass first.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds = 60f)
        {
            float end = Time.time + maxSeconds;
            while (!condition())
            {
                if (Time.time >= end) return false;
                Step();
            }
            return true;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled) Invoke(b, message, null);
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour b && !behaviours.Contains(b)) behaviours.Add(b);
        }

        /// <summary>Finds a message method by name in the type or its bases, private ones too, as Unity does.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
            methods[key] = found;
            return found;
        }

        /// <summary>Calls a message on a component; an exception in it is logged, as Unity does.</summary>
        internal static bool Invoke(Component c, string name, object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m == null) return false;
            int n = m.GetParameters().Length;
            object[] callArgs = n == 0 ? null : new object[] { args != null && args.Length > 0 ? args[0] : null };
            try
            {
                object ret = m.Invoke(c, callArgs);
                // Any message that returns an IEnumerator is started as a coroutine here, Update
                // included, while Unity runs only some messages, such as Start, as coroutines and
                // reports a script error for Update.
                if (ret is IEnumerator routine && c is MonoBehaviour mb && mb.gameObject.activeInHierarchy) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        /// <summary>Brings a component's Awake/OnEnable/OnDisable state in line with its object's activity.</summary>
        internal static void SyncComponent(Component c)
        {
            if (!(c is Behaviour b) || c.m_Destroyed) return;
            bool active = c.gameObject.activeInHierarchy;
            if (active && !c.m_Awoken)
            {
                c.m_Awoken = true;
                if (c is MonoBehaviour) Invoke(c, "Awake", null);
                if (c.m_Destroyed) return;
                active = c.gameObject.activeInHierarchy;
            }
            bool enable = active && b.enabled;
            if (enable && !c.m_EnabledState)
            {
                c.m_EnabledState = true;
                if (c is MonoBehaviour) Invoke(c, "OnEnable", null);
            }
            else if (!enable && c.m_EnabledState)
            {
                c.m_EnabledState = false;
                if (c is MonoBehaviour) Invoke(c, "OnDisable", null);
            }
            if (!active && c is MonoBehaviour mb) StopCoroutines(mb, x => true);
        }

        internal static void SyncActive(GameObject go)
        {
            if (go.m_Destroyed || go.IsAsset) return;
            foreach (Component c in go.Components.ToArray()) SyncComponent(c);
            foreach (Transform child in go.transform.children.ToArray()) SyncActive(child.gameObject);
        }

        internal static void ScheduleDestroy(Object obj, float time)
        {
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, time));
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (c.m_EnabledState) { c.m_EnabledState = false; if (c is MonoBehaviour) Invoke(c, "OnDisable", null); }
            if (c.m_Awoken && c is MonoBehaviour) Invoke(c, "OnDestroy", null);
            Forget(c);
            c.gameObject.Components.Remove(c);
        }

        static void Forget(Component c)
        {
            c.m_Destroyed = true;
            if (c is MonoBehaviour b) { behaviours.Remove(b); StopCoroutines(b, x => true); }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed) return;
            List<GameObject> all = new List<GameObject>();
            Collect(go, all);
            foreach (GameObject g in all)
                foreach (Component c in g.Components.ToArray())
                    if (c.m_EnabledState && !c.m_Destroyed) { c.m_EnabledState = false; if (c is MonoBehaviour) Invoke(c, "OnDisable", null); }
            foreach (GameObject g in all)
            {
                if (g.m_Destroyed) continue;
                foreach (Component c in g.Components.ToArray())
                    if (!c.m_Destroyed && c.m_Awoken && c is MonoBehaviour) Invoke(c, "OnDestroy", null);
            }
            foreach (GameObject g in all)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.Components) Forget(c);
            }
            if (go.transform.parent != null) go.transform.Detach();
            else go.m_Scene?.roots.Remove(go);
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, into);
        }

        /// <summary>Root objects of the loaded scenes, then of the DontDestroyOnLoad scene.</summary>
        internal static List<GameObject> Roots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (SceneData s in SceneManager.Loaded) roots.AddRange(s.roots);
            roots.AddRange(SceneManager.DontDestroyScene.roots);
            return roots;
        }

        internal static List<GameObject> AllSceneObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject root in Roots()) Collect(root, all);
            return all;
        }

        internal static void Track(AsyncOperation op) { operations.Add(op); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }



        static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.Routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (c.Done) return;
            if (!more) { Finish(c); return; }
            c.Wait(c.Routine.Current);
        }

        static void Finish(Coroutine c)
        {
            c.Done = true;
            coroutines.Remove(c);
            Coroutine waiter = c.Waiter;
            c.Waiter = null;
            if (waiter != null && !waiter.Done) Advance(waiter);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.Owner == owner && match(c)) { c.Done = true; coroutines.Remove(c); }
        }

    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour Owner;
        internal readonly IEnumerator Routine;
        internal bool Done;
        internal Coroutine Waiter;
        object waitingFor;
        int yieldFrame;
        float wakeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { Owner = owner; Routine = routine; }

        internal void Wait(object what)
        {
            yieldFrame = Time.frameCount;
            if (what is IEnumerator nested) what = Engine.StartCoroutine(Owner, nested);
            waitingFor = what;
            if (what is Coroutine child && !child.Done) child.Waiter = this;
            if (what is WaitForSeconds w) wakeTime = Time.time + w.m_Seconds;
        }

        /// <summary>Whether the routine may go on in this phase of the frame (the end of the frame or the coroutine phase).</summary>
        internal bool Ready(bool endOfFrame)
        {
            // With nothing rendered, the end of the frame is the coroutine pass after LateUpdate;
            // Unity resumes these only after the frame has been rendered.
            if (waitingFor is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || yieldFrame >= Time.frameCount) return false;
            switch (waitingFor)
            {
                case WaitForSeconds _: return Time.time >= wakeTime - 1e-5f;
                case CustomYieldInstruction y: return !y.keepWaiting;
                case AsyncOperation op: return op.isDone;
                case Coroutine child: return child.Done;
                default: return true;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }



    /// <summary>An operation that completes on a later frame, when Complete runs.</summary>
    public class AsyncOperation : YieldInstruction
    {
        readonly int m_DoneFrame;
        /// <summary>
        /// Completion is signalled only through this internal action here, whereas Unity's
        /// AsyncOperation also offers a public completed event.
        /// </summary>
        internal Action Complete;
        bool m_Done;
        public AsyncOperation() : this(1, null) { }
        internal AsyncOperation(int frames, Action complete)
        {
            m_DoneFrame = Time.frameCount + frames;
            Complete = complete;
            Engine.Track(this);
        }
        public bool isDone { get { return m_Done; } }
        /// <summary>
        /// There is no gradual progress: it stays 0 until done, or is 0.9 from the start while
        /// allowSceneActivation is false, whereas Unity climbs toward 0.9 as loading proceeds.
        /// </summary>
        public float progress { get { return m_Done ? 1f : allowSceneActivation ? 0f : 0.9f; } }
        public bool allowSceneActivation { get; set; } = true;

        internal bool TryComplete()
        {
            if (Time.frameCount < m_DoneFrame || !allowSceneActivation) return false;
            try { Complete?.Invoke(); } catch (Exception e) { Debug.LogException(e); }
            m_Done = true;
            return true;
        }
    }
}
