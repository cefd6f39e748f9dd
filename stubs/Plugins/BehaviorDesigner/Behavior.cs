// Stand-in of Behavior Designer (the behaviour-tree plug-in, not available here): the Behavior
// component, the source of its tasks and variables, and the manager that ticks the running ones.
// A behaviour runs its tasks in order: each task's OnStart, then its OnUpdate once a frame while it
// answers Running, then its OnEnd; a failure ends the behaviour, which succeeds with its last task.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    /// <summary>The tasks (run in order) and the variables of a behaviour.</summary>
    public class BehaviorSource
    {
        public string behaviorName = "Behavior";
        public string behaviorDescription = string.Empty;
        /// <summary>
        /// Here this is a flat list run in order, unlike Behavior Designer, whose source holds a
        /// root task with a tree of composite, decorator and action tasks under it.
        /// </summary>
        public List<Task> Tasks = new List<Task>();
        public List<SharedVariable> Variables = new List<SharedVariable>();
    }

    /// <summary>A behaviour kept as an asset, which a Behavior may run in place of its own.</summary>
    public class ExternalBehavior : ScriptableObject
    {
        BehaviorSource source = new BehaviorSource();
        public BehaviorSource GetBehaviorSource() { return source; }
        public void SetBehaviorSource(BehaviorSource behaviorSource) { source = behaviorSource; }
    }

    /// <summary>Ticks the running behaviours once a frame.</summary>
    public class BehaviorManager : MonoBehaviour
    {
        public static BehaviorManager instance;
        readonly List<Behavior> running = new List<Behavior>();
        internal void Add(Behavior b) { if (!running.Contains(b)) running.Add(b); }
        internal void Remove(Behavior b) { running.Remove(b); }
        /// <summary>
        /// Every running behaviour is ticked each frame here; Behavior Designer's manager can also
        /// tick at a set interval or only when told to.
        /// </summary>
        void Update() { foreach (Behavior b in running.ToArray()) if (running.Contains(b)) b.Tick(); }
    }

    /// <summary>A task's coroutine, run on its behaviour; the behaviour learns when it ends.</summary>
    public class TaskCoroutine
    {
        readonly Behavior parent;
        readonly IEnumerator routine;
        readonly string name;
        public Coroutine Coroutine { get; internal set; }

        public TaskCoroutine(Behavior parent, IEnumerator routine, string name) { this.parent = parent; this.routine = routine; this.name = name; }

        internal IEnumerator Run()
        {
            while (routine.MoveNext()) yield return routine.Current;
            parent.TaskCoroutineEnded(this, name);
        }
    }

    /// <summary>
    /// A concrete component here; in Behavior Designer, Behavior is abstract and BehaviorTree is
    /// the component placed on objects.
    /// </summary>
    public class Behavior : MonoBehaviour
    {
        public enum GizmoViewMode { Running = 0, Always = 1, Selected = 2, Never = 3 }
        public delegate void BehaviorHandler(Behavior behavior);
        public event BehaviorHandler OnBehaviorStart;
        public event BehaviorHandler OnBehaviorRestart;
        public event BehaviorHandler OnBehaviorEnd;

        /// <summary>The messages passed on to the running task, in the order of HasEvent.</summary>
        static readonly string[] s_Events = { "OnCollisionEnter", "OnCollisionExit", "OnTriggerEnter", "OnTriggerExit", "OnCollisionEnter2D",
            "OnCollisionExit2D", "OnTriggerEnter2D", "OnTriggerExit2D", "OnControllerColliderHit", "OnAnimatorIK" };

        BehaviorSource behaviorSource = new BehaviorSource();
        int current;
        bool started, paused;
        Dictionary<Task, object[]> resetValues;
        readonly Dictionary<string, List<TaskCoroutine>> taskCoroutines = new Dictionary<string, List<TaskCoroutine>>();
        readonly Dictionary<string, System.Action> events = new Dictionary<string, System.Action>();

        public GizmoViewMode gizmoViewMode { get; set; }
        public bool showBehaviorDesignerGizmo { get; set; } = true;
        public bool StartWhenEnabled { get; set; } = true;
        public bool PauseWhenDisabled { get; set; }
        public bool RestartWhenComplete { get; set; }
        public bool LogTaskChanges { get; set; }
        public int Group { get; set; }
        public bool ResetValuesOnRestart { get; set; }
        public bool HasInheritedVariables { get; set; }
        public ExternalBehavior ExternalBehavior { get; set; }
        public string BehaviorName { get { return Source.behaviorName; } set { Source.behaviorName = value; } }
        public string BehaviorDescription { get { return Source.behaviorDescription; } set { Source.behaviorDescription = value; } }
        public TaskStatus ExecutionStatus { get; set; }
        /// <summary>Which of the messages the tasks handle; found when the behaviour starts.</summary>
        public bool[] HasEvent { get; } = new bool[s_Events.Length];

        BehaviorSource Source { get { return ExternalBehavior != null ? ExternalBehavior.GetBehaviorSource() : behaviorSource; } }
        List<Task> Tasks { get { return Source.Tasks; } }

        public BehaviorSource GetBehaviorSource() { return behaviorSource; }
        public void SetBehaviorSource(BehaviorSource source) { behaviorSource = source; }
        public Object GetObject() { return this; }
        public string GetOwnerName() { return gameObject.name; }
        public override string ToString() { return GetOwnerName() + " - " + BehaviorName; }

        public static BehaviorManager CreateBehaviorManager()
        {
            if (BehaviorManager.instance == null)
                BehaviorManager.instance = new GameObject("Behavior Manager").AddComponent<BehaviorManager>();
            return BehaviorManager.instance;
        }

        public void Start()
        {
            started = true;
            if (StartWhenEnabled) EnableBehavior();
        }
        public void OnEnable() { if (paused || (started && StartWhenEnabled)) EnableBehavior(); }
        public void OnDisable() { DisableBehavior(PauseWhenDisabled); }
        public void OnDestroy() { DisableBehavior(); }

        /// <summary>Starts the tasks from the first, or resumes a paused behaviour.</summary>
        public void EnableBehavior()
        {
            if (paused) { paused = false; CreateBehaviorManager().Add(this); return; }
            if (ExecutionStatus == TaskStatus.Running || Tasks.Count == 0) return;
            CheckForSerialization();
            if (ResetValuesOnRestart && resetValues == null) SaveResetValues();
            OnBehaviorStarted();
            Begin();
        }

        public void DisableBehavior() { DisableBehavior(false); }
        /// <summary>Stops the running task (its OnEnd), or with pause keeps it to resume.</summary>
        public void DisableBehavior(bool pause)
        {
            if (ExecutionStatus != TaskStatus.Running) return;
            if (BehaviorManager.instance != null) BehaviorManager.instance.Remove(this);
            paused = pause;
            if (pause) return;
            EndTask(TaskStatus.Inactive);
            ExecutionStatus = TaskStatus.Inactive;
            OnBehaviorEnded();
        }

        void Begin()
        {
            ExecutionStatus = TaskStatus.Running;
            CreateBehaviorManager().Add(this);
            current = 0;
            StartTask();
        }

        void StartTask()
        {
            if (LogTaskChanges) Debug.Log(this + ": " + Tasks[current].FriendlyName + " starts");
            Tasks[current].OnStart();
        }

        void EndTask(TaskStatus status)
        {
            Tasks[current].OnEnd();
            if (LogTaskChanges) Debug.Log(this + ": " + Tasks[current].FriendlyName + " ends with " + status);
        }

        internal void Tick()
        {
            TaskStatus status = Tasks[current].OnUpdate();
            if (status == TaskStatus.Running) return;
            EndTask(status);
            if (status == TaskStatus.Success && ++current < Tasks.Count) { StartTask(); return; }
            BehaviorManager.instance.Remove(this);
            ExecutionStatus = status;
            OnBehaviorEnded();
            if (!RestartWhenComplete) return;
            if (ResetValuesOnRestart && resetValues != null)
                foreach (KeyValuePair<Task, object[]> kv in resetValues)
                {
                    FieldInfo[] fields = Fields(kv.Key);
                    for (int i = 0; i < fields.Length; i++) fields[i].SetValue(kv.Key, kv.Value[i]);
                }
            OnBehaviorRestarted();
            Begin();
        }

        static FieldInfo[] Fields(Task task) { return task.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic); }

        /// <summary>
        /// Readies the tasks: their owner, an instance in each empty shared-variable field, and the
        /// behaviour's variable in each shared one; then which messages they handle.
        /// </summary>
        public void CheckForSerialization()
        {
            foreach (Task task in Tasks)
            {
                task.Owner = this;
                foreach (FieldInfo f in Fields(task))
                {
                    if (!typeof(SharedVariable).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract) continue;
                    SharedVariable v = (SharedVariable)f.GetValue(task);
                    if (v == null) f.SetValue(task, v = (SharedVariable)System.Activator.CreateInstance(f.FieldType));
                    SharedVariable shared = v.IsShared ? GetVariable(v.Name) : null;
                    if (f.FieldType.IsInstanceOfType(shared)) f.SetValue(task, shared);
                }
            }
            for (int i = 0; i < s_Events.Length; i++)
                HasEvent[i] = Tasks.Exists(t => t.GetType().GetMethod(s_Events[i]).DeclaringType != typeof(Task));
        }

        /// <summary>Keeps the tasks' fields as they are now, to be put back when the behaviour restarts.</summary>
        public void SaveResetValues()
        {
            resetValues = new Dictionary<Task, object[]>();
            foreach (Task task in Tasks) resetValues[task] = System.Array.ConvertAll(Fields(task), f => f.GetValue(task));
        }

        public SharedVariable GetVariable(string name) { return Source.Variables.Find(v => v.Name == name); }
        public void SetVariable(string name, SharedVariable item)
        {
            item.Name = name;
            int i = Source.Variables.FindIndex(v => v.Name == name);
            if (i < 0) Source.Variables.Add(item); else Source.Variables[i] = item;
        }
        public void SetVariableValue(string name, object value)
        {
            SharedVariable v = GetVariable(name);
            if (v != null) v.SetValue(value);
            else Debug.LogError("Unable to set the value of " + name + ": " + this + " has no variable of that name");
        }
        public List<SharedVariable> GetAllVariables() { return Source.Variables; }

        public Task FindTaskWithName(string taskName) { return Tasks.Find(t => t.FriendlyName == taskName); }
        public List<Task> FindTasksWithName(string taskName) { return Tasks.FindAll(t => t.FriendlyName == taskName); }
        public List<Task> GetActiveTasks()
        {
            List<Task> active = new List<Task>();
            // At most one task is active here, the current one; a running Behavior Designer tree
            // reports every active task, parents and parallel branches included.
            if (ExecutionStatus == TaskStatus.Running) active.Add(Tasks[current]);
            return active;
        }

        public Coroutine StartTaskCoroutine(Task task, string methodName) { return StartTaskCoroutine(task, methodName, null, false); }
        public Coroutine StartTaskCoroutine(Task task, string methodName, object value) { return StartTaskCoroutine(task, methodName, value, true); }
        Coroutine StartTaskCoroutine(Task task, string methodName, object value, bool withValue)
        {
            MethodInfo m = task.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                Debug.LogError("Unable to start coroutine " + methodName + ": " + task.FriendlyName + " has no such method");
                return null;
            }
            TaskCoroutine tc = new TaskCoroutine(this, (IEnumerator)m.Invoke(task, withValue ? new[] { value } : null), methodName);
            List<TaskCoroutine> list;
            if (!taskCoroutines.TryGetValue(methodName, out list)) taskCoroutines[methodName] = list = new List<TaskCoroutine>();
            list.Add(tc);
            return tc.Coroutine = StartCoroutine(tc.Run());
        }
        public void StopTaskCoroutine(string methodName)
        {
            List<TaskCoroutine> list;
            if (!taskCoroutines.TryGetValue(methodName, out list)) return;
            foreach (TaskCoroutine tc in list) StopCoroutine(tc.Coroutine);
            taskCoroutines.Remove(methodName);
        }
        public void StopAllTaskCoroutines()
        {
            StopAllCoroutines();
            taskCoroutines.Clear();
        }
        public void TaskCoroutineEnded(TaskCoroutine taskCoroutine, string coroutineName)
        {
            List<TaskCoroutine> list;
            if (taskCoroutines.TryGetValue(coroutineName, out list)) list.Remove(taskCoroutine);
        }

        public void OnBehaviorStarted() { if (OnBehaviorStart != null) OnBehaviorStart(this); }
        public void OnBehaviorRestarted() { if (OnBehaviorRestart != null) OnBehaviorRestart(this); }
        public void OnBehaviorEnded() { if (OnBehaviorEnd != null) OnBehaviorEnd(this); }

        public void RegisterEvent(string name, System.Action handler)
        {
            System.Action a;
            events.TryGetValue(name, out a);
            events[name] = a + handler;
        }
        public void UnregisterEvent(string name, System.Action handler)
        {
            System.Action a;
            if (events.TryGetValue(name, out a)) events[name] = a - handler;
        }
        public void SendEvent(string name)
        {
            System.Action a;
            if (events.TryGetValue(name, out a) && a != null) a();
        }

        void Pass(int e, System.Action<Task> message) { if (ExecutionStatus == TaskStatus.Running && HasEvent[e]) message(Tasks[current]); }
        public void OnCollisionEnter(Collision collision) { Pass(0, t => t.OnCollisionEnter(collision)); }
        public void OnCollisionExit(Collision collision) { Pass(1, t => t.OnCollisionExit(collision)); }
        public void OnTriggerEnter(Collider other) { Pass(2, t => t.OnTriggerEnter(other)); }
        public void OnTriggerExit(Collider other) { Pass(3, t => t.OnTriggerExit(other)); }
        public void OnCollisionEnter2D(Collision2D collision) { Pass(4, t => t.OnCollisionEnter2D(collision)); }
        public void OnCollisionExit2D(Collision2D collision) { Pass(5, t => t.OnCollisionExit2D(collision)); }
        public void OnTriggerEnter2D(Collider2D other) { Pass(6, t => t.OnTriggerEnter2D(other)); }
        public void OnTriggerExit2D(Collider2D other) { Pass(7, t => t.OnTriggerExit2D(other)); }
        public void OnControllerColliderHit(ControllerColliderHit hit) { Pass(8, t => t.OnControllerColliderHit(hit)); }
        public void OnAnimatorIK() { Pass(9, t => t.OnAnimatorIK()); }

        // Gizmos are editor drawings: nothing is drawn here.
        public void OnDrawGizmos() { }
        public void OnDrawGizmosSelected() { }
    }
}
