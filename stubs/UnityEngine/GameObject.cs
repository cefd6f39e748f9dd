// Stand-in of the Unity engine (no Unity here): GameObject, its components, activation and cloning.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        internal SceneData m_Scene;
        Transform m_Transform;
        bool m_Active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, Engine.ActiveScene) { }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }
        /// <summary>A GameObject in the given scene, or an asset (a prefab) when scene is null.</summary>
        internal GameObject(string name, SceneData scene, bool rect = false)
        {
            this.name = name;
            m_Transform = rect ? new RectTransform() : new Transform();
            Attach(m_Transform);
            m_Scene = scene;
            if (scene != null) scene.roots.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is accepted here; Unity allows only layers 0 to 31 and reports an error
        /// otherwise.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted and compared as is; Unity raises an error when a tag that is not
        /// defined is assigned or compared.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool CompareTag(string t) { return tag == t; }
        public Scene scene { get { return new Scene(m_Scene); } }
        internal bool IsAsset { get { return m_Scene == null; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy
        {
            get { return !IsAsset && !m_Destroyed && m_Active && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            m_Active = value;
            Engine.SyncActive(this);
        }

        void Attach(Component c)
        {
            c.m_GameObject = this;
            Components.Add(c);
        }

        /// <summary>Moves a root object into another scene.</summary>
        internal void MoveToScene(SceneData scene)
        {
            if (m_Scene == scene) return;
            m_Scene?.roots.Remove(this);
            SetSceneRecursive(scene);
            if (m_Transform.parent == null) scene.roots.Add(this);
        }
        internal void SetSceneRecursive(SceneData scene)
        {
            m_Scene = scene;
            foreach (Transform child in m_Transform.children) child.gameObject.SetSceneRecursive(scene);
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return m_Transform;
            if (componentType == typeof(RectTransform))
            {
                if (m_Transform is RectTransform rt) return rt;
                RectTransform r = new RectTransform();
                r.CopyFrom(m_Transform);
                m_Transform.ReplaceWith(r);
                Components[Components.IndexOf(m_Transform)] = r;
                r.m_GameObject = this;
                m_Transform = r;
                return r;
            }
            if (Attribute.IsDefined(componentType, typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                Debug.LogWarning("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (!IsAsset) Engine.Register(c);
            if (activeInHierarchy) Engine.SyncComponent(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in Components)
                if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }
        void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy && !IsAsset) return;
            list.AddRange(GetComponents(type));
            foreach (Transform child in m_Transform.children) child.gameObject.CollectInChildren(type, includeInactive, list);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
        public Component GetComponentInParent(Type type)
        {
            // Components on inactive objects are returned too; Unity's overload without
            // includeInactive skips inactive GameObjects.
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in Components.ToArray())
                if (c is MonoBehaviour && !c.m_Destroyed) received |= Engine.Invoke(c, methodName, value == null ? null : new[] { value });
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Finds an active object by name, or by a path such as "/Root/Child" from the scenes' roots.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject root in Engine.Roots())
                {
                    if (root.name != parts[0]) continue;
                    Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Engine.AllSceneObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal override void DestroyNow() { Engine.DestroyGameObject(this); }

        /// <summary>
        /// Copies a hierarchy as Instantiate does: components by their serialized fields, references into
        /// the copied hierarchy pointed at the copies; then the copy wakes when it is active.
        /// </summary>
        internal static GameObject Clone(GameObject src, Transform parent, Vector3? position, Quaternion? rotation, bool worldStays = false)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            SceneData scene = parent != null ? parent.gameObject.m_Scene : Engine.ActiveScene;
            GameObject copy = CloneShell(src, null, map);
            if (parent != null) copy.m_Transform.SetParentSilently(parent, worldStays);
            else { copy.m_Scene = scene; scene.roots.Add(copy); }
            copy.SetSceneRecursive(scene);
            if (position.HasValue) copy.m_Transform.position = position.Value;
            if (rotation.HasValue) copy.m_Transform.rotation = rotation.Value;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform)) Serializer.CopyFields(c, pair.Value, map);
            copy.name = src.name + "(Clone)";
            foreach (Object o in map.Values) if (o is Component comp) Engine.Register(comp);
            Engine.SyncActive(copy);
            return copy;
        }
        static GameObject CloneShell(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, null, src.m_Transform is RectTransform);
            map[src] = go;
            go.m_Active = src.m_Active;
            go.layer = src.layer;
            go.tag = src.tag;
            go.m_Transform.CopyFrom(src.m_Transform);
            map[src.m_Transform] = go.m_Transform;
            foreach (Component c in src.Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(nc);
                map[c] = nc;
            }
            if (parent != null) go.m_Transform.SetParentSilently(parent, false);
            foreach (Transform child in src.m_Transform.children) CloneShell(child.gameObject, go.m_Transform, map);
            return go;
        }
    }
}
