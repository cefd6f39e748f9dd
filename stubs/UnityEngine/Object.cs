// Stand-in of the Unity engine (no Unity here): UnityEngine.Object, the base of every engine object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int s_NextId;
        readonly int m_InstanceID = ++s_NextId;
        internal bool m_Destroyed;
        string m_Name = string.Empty;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public HideFlags hideFlags { get; set; }

        static bool IsNull(Object o) { return (object)o == null || o.m_Destroyed; }
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (ReferenceEquals(this, other)) return true;
            if (other != null && (object)o == null) return false;
            return this == o;
        }
        public override int GetHashCode() { return m_InstanceID; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>Copy of an asset that is not a GameObject or Component: its fields, under a new id.</summary>
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)Activator.CreateInstance(GetType(), true);
            Serializer.CopyFields(this, copy, null);
            copy.name = name;
            return copy;
        }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return GameObject.Clone(go, null, null, null);
            if (original is Component c) return GameObject.Clone(c.gameObject, null, null, null).GetComponent(c.GetType());
            Object copy = original.CloneAsset();
            copy.name = original.name + "(Clone)";
            return copy;
        }
        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = GameObject.Clone(src, parent, null, null, instantiateInWorldSpace);
            return original is Component c ? copy.GetComponent(c.GetType()) : copy;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = GameObject.Clone(src, parent, position, rotation);
            return original is Component c ? copy.GetComponent(c.GetType()) : copy;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }

        /// <summary>Destroys at the end of the frame, or after t seconds.</summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored, so an asset is destroyed like any scene object. In the
        /// editor, Unity refuses to destroy an asset unless this argument is true, and logs an
        /// error instead.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }
        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            if (go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.MoveToScene(SceneManagement.SceneManager.DontDestroyScene);
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.AllSceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.Components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only the type's parameterless constructor runs here, including a non-public one. Unity
        /// also calls Awake and OnEnable on the new instance.
        /// </summary>
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }
}
