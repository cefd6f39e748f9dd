// Stand-in of the Unity engine (no Unity here): textures, sprites and materials as plain assets. A
// texture's pixels are a plain array; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        Color[] m_Pixels;
        /// <summary>The stand-in's pixels, width * height, row by row from the bottom; clear until written.</summary>
        public Color[] pixels
        {
            get { if (m_Pixels == null || m_Pixels.Length != width * height) m_Pixels = new Color[width * height]; return m_Pixels; }
        }
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class Sprite : Object { }
    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }
    /// <summary>A material has the properties set on it (no shader declares any here).</summary>
    public class Material : Object
    {
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        public Shader shader { get; set; }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; name = source.name; m_Textures = new Dictionary<string, Texture>(source.m_Textures); }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color color { get; set; } = Color.white;
        public bool HasProperty(string name) { return m_Textures.ContainsKey(name); }
        public Texture GetTexture(string name) { Texture t; return m_Textures.TryGetValue(name, out t) ? t : null; }
        public void SetTexture(string name, Texture value) { m_Textures[name] = value; }

        /// <summary>A material file (AssetKinds): its shader's name and blank textures of the sizes given.</summary>
        internal static Material FromJson(byte[] json)
        {
            using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(json))
            {
                System.Text.Json.JsonElement v;
                Material m = new Material(Shader.Find(doc.RootElement.TryGetProperty("shader", out v) ? v.GetString() : "Standard"));
                if (doc.RootElement.TryGetProperty("textures", out v))
                    foreach (System.Text.Json.JsonProperty p in v.EnumerateObject())
                        m.SetTexture(p.Name, new Texture2D(p.Value[0].GetInt32(), p.Value[1].GetInt32()) { name = p.Name });
                return m;
            }
        }
    }
}

namespace UnityEngine
{
    public enum RenderTextureFormat { ARGB32 = 0 }
    public enum RenderTextureReadWrite { Default = 0, Linear = 1 }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_Free = new List<RenderTexture>();
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }

        /// <summary>A render texture file (AssetKinds, .renderTexture): JSON {"width", "height"}, blank.</summary>
        internal static RenderTexture FromJson(byte[] json)
        {
            using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(json))
                return new RenderTexture(doc.RootElement.GetProperty("width").GetInt32(), doc.RootElement.GetProperty("height").GetInt32(), 0);
        }

        /// <summary>A released temporary texture of that size if there is one, else a new one.</summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            RenderTexture rt = s_Free.Find(t => t.width == width && t.height == height);
            if (rt == null) return new RenderTexture(width, height, depthBuffer);
            s_Free.Remove(rt);
            return rt;
        }
        public static void ReleaseTemporary(RenderTexture temp) { if (!s_Free.Contains(temp)) s_Free.Add(temp); }
    }
}
