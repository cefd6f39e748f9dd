// Stand-in of the Unity engine (no Unity here): UnityEvent and UnityAction.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    /// <summary>Runtime listeners, called in the order they were added; they are not serialized.</summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] readonly List<Delegate> m_Listeners = new List<Delegate>();
        protected void Add(Delegate d) { m_Listeners.Add(d); }
        /// <summary>
        /// List.Remove drops only the first match, so a listener added twice stays registered once;
        /// Unity removes every registration with that target and method.
        /// </summary>
        protected void Remove(Delegate d) { m_Listeners.Remove(d); }
        public void RemoveAllListeners() { m_Listeners.Clear(); }
        protected T[] Listeners<T>() where T : Delegate { return m_Listeners.ConvertAll(d => (T)d).ToArray(); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { foreach (UnityAction a in Listeners<UnityAction>()) a(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Listeners<UnityAction<T0>>()) a(arg0); }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> a in Listeners<UnityAction<T0, T1>>()) a(arg0, arg1); }
    }
}
