// Stand-in of Es.InkPainter (the painting plug-in, not available here): a plain renderer over the
// engine stand-in's pixel arrays. An InkCanvas copies the textures of its paint sets' materials into
// render textures, puts those on the materials and stamps brushes into them at a UV.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Es.InkPainter
{
    public class InkCanvas : MonoBehaviour
    {
        /// <summary>One material slot: which of its textures are painted, and their render textures.</summary>
        [Serializable]
        public class PaintSet
        {
            public string mainTextureName, normalTextureName, heightTextureName;
            public bool useMainPaint, useNormalPaint, useHeightPaint;
            [NonSerialized] public Material material;
            [NonSerialized] public RenderTexture paintMainTexture, paintNormalTexture, paintHeightTexture;

            PaintSet() { }
            public PaintSet(string mainTextureName, string normalTextureName, string heightTextureName, bool useMainPaint, bool useNormalPaint, bool useHeightPaint)
            {
                this.mainTextureName = mainTextureName;
                this.normalTextureName = normalTextureName;
                this.heightTextureName = heightTextureName;
                this.useMainPaint = useMainPaint;
                this.useNormalPaint = useNormalPaint;
                this.useHeightPaint = useHeightPaint;
            }
        }

        internal static List<PaintSet> s_Adding;
        /// <summary>One paint set per material slot of the Renderer, in slot order; read in Awake.</summary>
        public List<PaintSet> paintSet = new List<PaintSet>();
        readonly List<KeyValuePair<Material, KeyValuePair<string, Texture>>> m_Originals = new List<KeyValuePair<Material, KeyValuePair<string, Texture>>>();

        protected void Awake()
        {
            if (s_Adding != null) paintSet = s_Adding;
            Material[] materials = GetComponent<Renderer>().sharedMaterials;
            for (int i = 0; i < paintSet.Count && i < materials.Length; i++)
            {
                PaintSet set = paintSet[i];
                set.material = materials[i];
                if (set.useMainPaint) set.paintMainTexture = Layer(set.material, set.mainTextureName);
                if (set.useNormalPaint) set.paintNormalTexture = Layer(set.material, set.normalTextureName);
                if (set.useHeightPaint) set.paintHeightTexture = Layer(set.material, set.heightTextureName);
            }
        }

        /// <summary>A render texture holding the material's texture (256 x 256 and clear without one), put in its place.</summary>
        RenderTexture Layer(Material material, string name)
        {
            Texture source = material.GetTexture(name);
            RenderTexture rt = source != null ? new RenderTexture(source.width, source.height, 0) : new RenderTexture(256, 256, 0);
            if (source != null) Graphics.Blit(source, rt);
            m_Originals.Add(new KeyValuePair<Material, KeyValuePair<string, Texture>>(material, new KeyValuePair<string, Texture>(name, source)));
            material.SetTexture(name, rt);
            return rt;
        }

        protected void Start() { }

        /// <summary>The materials get their own textures back.</summary>
        protected void OnDestroy()
        {
            foreach (var o in m_Originals) o.Key.SetTexture(o.Value.Key, o.Value.Value);
            m_Originals.Clear();
        }

        /// <summary>
        /// Stamps the brush centred at uv into every painted layer of the paint sets that the selector
        /// accepts (all when it is null); true if a layer was painted.
        /// </summary>
        public bool PaintUVDirect(Brush brush, Vector2 uv, Func<PaintSet, bool> materialSelector = null)
        {
            bool painted = false;
            foreach (PaintSet set in paintSet)
            {
                if (materialSelector != null && !materialSelector(set)) continue;
                if (set.paintMainTexture != null)
                {
                    Stamp(set.paintMainTexture, brush, uv, brush.BrushTexture, (dst, src, mask) => BlendColor(brush, dst, src, mask));
                    painted = true;
                }
                if (set.paintNormalTexture != null && brush.BrushNormalTexture != null)
                {
                    Stamp(set.paintNormalTexture, brush, uv, brush.BrushNormalTexture, (dst, src, mask) => Color.Lerp(dst, Combine((int)brush.NormalBlending, dst, src), mask * brush.NormalBlend));
                    painted = true;
                }
                if (set.paintHeightTexture != null && brush.BrushHeightTexture != null)
                {
                    Stamp(set.paintHeightTexture, brush, uv, brush.BrushHeightTexture, (dst, src, mask) => brush.HeightBlending == Brush.HeightBlendType.ColorRGB_HeightA
                        ? Color.Lerp(dst, new Color(brush.Color.r, brush.Color.g, brush.Color.b, src.a), mask * brush.HeightBlend)
                        : Color.Lerp(dst, Combine((int)brush.HeightBlending, dst, src), mask * brush.HeightBlend));
                    painted = true;
                }
            }
            return painted;
        }

        /// <summary>
        /// The brush covers a square of Scale (a fraction of the canvas) turned by RotateAngle; each canvas
        /// pixel in it blends with the layer texture's pixel under it, masked by the brush texture's alpha.
        /// </summary>
        static void Stamp(RenderTexture canvas, Brush brush, Vector2 uv, Texture layer, Func<Color, Color, float, Color> blend)
        {
            Color[] px = canvas.pixels;
            float rad = brush.RotateAngle * Mathf.Deg2Rad, cos = Mathf.Cos(rad), sin = Mathf.Sin(rad);
            for (int y = 0; y < canvas.height; y++)
                for (int x = 0; x < canvas.width; x++)
                {
                    float dx = (x + 0.5f) / canvas.width - uv.x, dy = (y + 0.5f) / canvas.height - uv.y;
                    float u = (dx * cos + dy * sin) / brush.Scale + 0.5f, v = (dy * cos - dx * sin) / brush.Scale + 0.5f;
                    if (!(u >= 0 && u < 1 && v >= 0 && v < 1)) continue;
                    float mask = brush.BrushTexture != null ? Sample(brush.BrushTexture, u, v).a : 1f;
                    Color src = layer != null ? Sample(layer, u, v) : Color.white;
                    px[y * canvas.width + x] = blend(px[y * canvas.width + x], src, mask);
                }
        }

        static Color Sample(Texture t, float u, float v) { return t.pixels[(int)(v * t.height) * t.width + (int)(u * t.width)]; }

        static Color BlendColor(Brush brush, Color dst, Color src, float mask)
        {
            switch (brush.ColorBlending)
            {
                case Brush.ColorBlendType.UseBrush: return Color.Lerp(dst, src, mask);
                case Brush.ColorBlendType.Neutral: return Color.Lerp(dst, src * brush.Color, mask);
                case Brush.ColorBlendType.AlphaOnly: return new Color(dst.r, dst.g, dst.b, Mathf.Lerp(dst.a, brush.Color.a, mask));
                default: return Color.Lerp(dst, brush.Color, mask);
            }
        }

        /// <summary>The normal and height blends: 0 the brush's, 1 add, 2 subtract, 3 minimum, 4 maximum.</summary>
        static Color Combine(int op, Color dst, Color src)
        {
            Func<Func<float, float, float>, Color> each = f => new Color(Mathf.Clamp01(f(dst.r, src.r)), Mathf.Clamp01(f(dst.g, src.g)), Mathf.Clamp01(f(dst.b, src.b)), Mathf.Clamp01(f(dst.a, src.a)));
            switch (op)
            {
                case 1: return each((a, b) => a + b);
                case 2: return each((a, b) => a - b);
                case 3: return each(Mathf.Min);
                case 4: return each(Mathf.Max);
                default: return src;
            }
        }
    }

    public static class GameObjectExtension
    {
        /// <summary>Adds an InkCanvas over the paint sets; its Awake sees them even when it runs at once.</summary>
        public static InkCanvas AddInkCanvas(this GameObject gameObject, List<InkCanvas.PaintSet> paintDatas)
        {
            InkCanvas.s_Adding = paintDatas;
            InkCanvas canvas = gameObject.AddComponent<InkCanvas>();
            InkCanvas.s_Adding = null;
            canvas.paintSet = paintDatas;
            return canvas;
        }
    }
}

namespace Es.InkPainter.Sample
{
    /// <summary>The plug-in's sample painter: holds its brush; no immediate-mode GUI is drawn here.</summary>
    public class MousePainter : MonoBehaviour
    {
        public Brush brush;
        public void OnGUI() { }
    }
}
