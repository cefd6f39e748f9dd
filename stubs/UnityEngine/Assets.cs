// Stand-in of the Unity engine (no Unity here): assets. Resources.Load("a/b") reads
// Assets/**/Resources/a/b.<ext>; an AssetBundle file is a zip archive whose entries are assets.
// Kinds: any file loads as a TextAsset; .prefab is JSON {"name", "active", "layer", "tag",
// "components":[{"type", "fields":{…}}], "children":[…]} and loads as a GameObject template; .mat is
// JSON {"shader", "textures":{"_MainTex":[width, height]}}, a material with blank textures; .y4m is a
// video clip; .renderTexture is JSON {"width", "height"}, a blank render texture.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this(string.Empty) { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
        public byte[] bytes { get { return m_Bytes; } }
        public override string ToString() { return text; }
    }

    /// <summary>Turns a file's bytes into the asset of the kind asked for.</summary>
    internal static class AssetKinds
    {
        /// <summary>The asset of the requested type (null: the file's own kind), or null when the file is not of it.</summary>
        internal static Object Make(string fileName, byte[] bytes, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            if (type == typeof(TextAsset)) return new TextAsset(bytes) { name = name };
            Object asset;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".prefab": asset = Prefab(name, bytes); break;
                case ".wav": asset = AudioClip.FromWav(bytes); break;
                case ".mat": asset = Material.FromJson(bytes); break;
                case ".y4m": asset = Video.VideoClip.FromY4m(bytes); break;
                case ".rendertexture": asset = RenderTexture.FromJson(bytes); break;
                // Every other extension, including images and .mp3 or .ogg audio, becomes a
                // TextAsset here. Asking for a Texture2D or an AudioClip from such a file
                // therefore gives null, while Unity imports those files as those kinds.
                default: asset = new TextAsset(bytes); break;
            }
            asset.name = name;
            if (type == null || type.IsInstanceOfType(asset)) return asset;
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        internal static Type FindType(string name)
        {
            Type found;
            if (s_Types.TryGetValue(name, out found)) return found;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type t in asm.GetTypes())
                    if ((t.FullName == name || t.Name == name) && typeof(Object).IsAssignableFrom(t)) { found = t; break; }
            if (found == null) throw new TypeLoadException("No component type " + name);
            return s_Types[name] = found;
        }

        static GameObject Prefab(string name, byte[] bytes)
        {
            using (JsonDocument doc = JsonDocument.Parse(bytes))
            {
                List<KeyValuePair<Component, JsonElement>> fields = new List<KeyValuePair<Component, JsonElement>>();
                GameObject root = Build(doc.RootElement, null, fields);
                Func<string, Type, object> resolve = (path, t) =>
                {
                    if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t)) return Resources.Load(path, t);
                    Transform target = path.Length == 0 || path == "." ? root.transform : root.transform.Find(path);
                    if (target == null) throw new ArgumentException("prefab " + name + " has no child " + path);
                    return t == typeof(GameObject) ? (object)target.gameObject : target.GetComponent(t);
                };
                foreach (var pair in fields)
                    foreach (JsonProperty p in pair.Value.EnumerateObject()) Serializer.Set(pair.Key, p.Name, p.Value, resolve);
                return root;
            }
        }

        static GameObject Build(JsonElement json, Transform parent, List<KeyValuePair<Component, JsonElement>> fields)
        {
            JsonElement v;
            GameObject go = new GameObject(json.TryGetProperty("name", out v) ? v.GetString() : "GameObject", (SceneManagement.SceneData)null);
            if (json.TryGetProperty("active", out v)) go.SetActive(v.GetBoolean());
            if (json.TryGetProperty("layer", out v)) go.layer = v.GetInt32();
            if (json.TryGetProperty("tag", out v)) go.tag = v.GetString();
            if (parent != null) go.transform.SetParentSilently(parent, false);
            if (json.TryGetProperty("components", out v))
                foreach (JsonElement c in v.EnumerateArray())
                {
                    Component comp = go.AddComponent(FindType(c.GetProperty("type").GetString()));
                    JsonElement f;
                    if (comp != null && c.TryGetProperty("fields", out f)) fields.Add(new KeyValuePair<Component, JsonElement>(comp, f));
                }
            if (json.TryGetProperty("children", out v))
                foreach (JsonElement c in v.EnumerateArray()) Build(c, go.transform, fields);
            return go;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        internal ResourceRequest(Func<Object> load) : base(1, null) { Complete = () => m_Asset = load(); }
        public Object asset { get { return m_Asset; } }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        internal static void Reset() { s_Cache.Clear(); AssetBundle.Reset(); }

        static IEnumerable<string> Candidates(string path)
        {
            if (!Directory.Exists(Application.dataPath)) yield break;
            foreach (string dir in Directory.EnumerateDirectories(Application.dataPath, "Resources", SearchOption.AllDirectories))
            {
                string full = Path.Combine(dir, path);
                string folder = Path.GetDirectoryName(full);
                if (!Directory.Exists(folder)) continue;
                foreach (string file in Directory.GetFiles(folder, Path.GetFileName(full) + ".*"))
                    if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(full)) yield return file;
            }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string file in Candidates(path))
            {
                string key = file + "|" + (systemTypeInstance == typeof(TextAsset) ? "text" : "asset");
                Object asset;
                if (!s_Cache.TryGetValue(key, out asset) || !asset)
                {
                    asset = AssetKinds.Make(file, File.ReadAllBytes(file), systemTypeInstance == typeof(TextAsset) ? typeof(TextAsset) : null);
                    s_Cache[key] = asset;
                }
                Object match = asset;
                if (systemTypeInstance != null && !systemTypeInstance.IsInstanceOfType(asset))
                    match = asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance) ? go.GetComponent(systemTypeInstance) : null;
                if (match != null) return match;
            }
            return null;
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(() => Load(path, type)); }
        /// <summary>
        /// Nothing is unloaded here and the cache keeps every loaded asset, while Unity frees the
        /// assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class AssetBundleRequest : ResourceRequest
    {
        internal AssetBundleRequest(Func<Object> load) : base(load) { }
    }


    public class AssetBundle : Object
    {
        static readonly Dictionary<string, AssetBundle> s_Loaded = new Dictionary<string, AssetBundle>();
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();
        string m_Key;

        AssetBundle(byte[] zip, string key)
        {
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
                foreach (ZipArchiveEntry e in archive.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using (Stream s = e.Open()) using (MemoryStream m = new MemoryStream()) { s.CopyTo(m); m_Entries[e.FullName] = m.ToArray(); }
                }
            m_Key = key;
            name = key;
        }

        /// <summary>The bundle in the file, or null (with an error logged) when it is missing or already loaded.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            // The key is the file's full path, so the same bundle copied to a second path loads
            // again here, while Unity refuses a bundle whose contents are already loaded.
            string full = Path.GetFullPath(path);
            if (!File.Exists(full)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            return Open(File.ReadAllBytes(full), full);
        }
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return Open(binary, "memory:" + Convert.ToBase64String(System.Security.Cryptography.SHA1.HashData(binary)));
        }
        static AssetBundle Open(byte[] zip, string key)
        {
            if (s_Loaded.ContainsKey(key))
            {
                Debug.LogError("The AssetBundle '" + key + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle bundle;
            try { bundle = new AssetBundle(zip, key); }
            catch (InvalidDataException) { Debug.LogError("Failed to read data for the AssetBundle '" + key + "'."); return null; }
            s_Loaded[key] = bundle;
            return bundle;
        }
        internal static void Reset() { s_Loaded.Clear(); }

        string Entry(string assetName)
        {
            foreach (string e in m_Entries.Keys)
            {
                string bare = e.Contains(".") ? e.Substring(0, e.LastIndexOf('.')) : e;
                string file = Path.GetFileName(e);
                if (string.Equals(e, assetName, StringComparison.OrdinalIgnoreCase) || string.Equals(bare, assetName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(file, assetName, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileNameWithoutExtension(e), assetName, StringComparison.OrdinalIgnoreCase))
                    return e;
            }
            return null;
        }

        public bool Contains(string assetName) { return Entry(assetName) != null; }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            string entry = Entry(name);
            if (entry == null) return null;
            string key = entry + "|" + (type == typeof(TextAsset) ? "text" : "asset");
            Object asset;
            if (!m_Assets.TryGetValue(key, out asset) || !asset)
                m_Assets[key] = asset = AssetKinds.Make(entry, m_Entries[entry], type == typeof(TextAsset) ? type : null);
            if (type != null && !type.IsInstanceOfType(asset))
                return asset is GameObject go && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
            return asset;
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(() => LoadAsset(name, type)); }

        /// <summary>Frees the bundle; with unloadAllLoadedObjects its loaded assets are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_Assets.Values) if (o) DestroyImmediate(o);
            m_Assets.Clear();
            s_Loaded.Remove(m_Key);
            m_Destroyed = true;
        }
    }
}
