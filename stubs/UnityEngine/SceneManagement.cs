// Stand-in of the Unity engine (no Unity here): scenes. No scene files exist: loading a scene by name
// makes an empty scene of that name; the host or a test fills it.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    internal sealed class SceneData
    {
        static int s_NextHandle;
        public readonly string name;
        public readonly int handle;
        public readonly List<GameObject> roots = new List<GameObject>();
        public bool isLoaded = true;
        public SceneData(string name, int handle) { this.name = name; this.handle = handle; }
        public SceneData(string name) : this(name, ++s_NextHandle) { }
    }

    public struct Scene
    {
        readonly SceneData m_Data;
        internal Scene(SceneData data) { m_Data = data; }
        public int handle { get { return m_Data == null ? 0 : m_Data.handle; } }
        public string name { get { return m_Data?.name; } }
        /// <summary>
        /// Built here from the name under a fixed folder, whereas Unity gives the path of the scene
        /// asset that was actually loaded.
        /// </summary>
        public string path { get { return m_Data == null ? null : "Assets/Scenes/" + m_Data.name + ".unity"; } }
        public bool isLoaded { get { return m_Data != null && m_Data.isLoaded; } }
        public bool IsValid() { return m_Data != null; }
        public GameObject[] GetRootGameObjects() { return m_Data == null ? new GameObject[0] : m_Data.roots.ToArray(); }
        internal SceneData Data { get { return m_Data; } }
        public static bool operator ==(Scene a, Scene b) { return a.m_Data == b.m_Data; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Data != b.m_Data; }
        public override bool Equals(object o) { return o is Scene s && s == this; }
        public override int GetHashCode() { return handle; }
    }

    public static class SceneManager
    {
        internal static readonly SceneData DontDestroyScene = new SceneData("DontDestroyOnLoad", -1);
        internal static readonly List<SceneData> Loaded = new List<SceneData>();
        internal static SceneData Active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static void Reset(string sceneName)
        {
            DontDestroyScene.roots.Clear();
            Loaded.Clear();
            sceneLoaded = null;
            Active = new SceneData(sceneName);
            Loaded.Add(Active);
        }

        public static int sceneCount { get { return Loaded.Count; } }
        public static Scene GetSceneAt(int index) { return new Scene(Loaded[index]); }
        public static Scene GetActiveScene() { return new Scene(Active); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        /// <summary>
        /// Loads at once here: the old scenes' objects are destroyed, the new empty scene is added
        /// and sceneLoaded is raised before this returns, whereas Unity finishes a LoadScene call
        /// on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Open(sceneName, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return new AsyncOperation(1, () => Open(sceneName, mode));
        }

        static void Open(string sceneName, LoadSceneMode mode)
        {
            SceneData scene = new SceneData(sceneName);
            if (mode == LoadSceneMode.Single)
                foreach (SceneData old in Loaded.ToArray()) Unload(old);
            Loaded.Add(scene);
            if (mode == LoadSceneMode.Single) Active = scene;
            sceneLoaded?.Invoke(new Scene(scene), mode);
        }

        static void Unload(SceneData scene)
        {
            foreach (GameObject root in scene.roots.ToArray()) Object.DestroyImmediate(root);
            scene.isLoaded = false;
            Loaded.Remove(scene);
        }
    }
}
