// Stand-in of Es.InkPainter (the painting plug-in, not available here): the brush that InkCanvas
// stamps (serializable, as a component's field): its textures, scale (a fraction of the canvas), colour, rotation and blend types.
using System;
using UnityEngine;

namespace Es.InkPainter
{
    [Serializable]
    public class Brush : ICloneable
    {
        public enum ColorBlendType { UseColor, UseBrush, Neutral, AlphaOnly }
        public enum NormalBlendType { UseBrush, Add, Sub, Min, Max }
        public enum HeightBlendType { UseBrush, Add, Sub, Min, Max, ColorRGB_HeightA }

        public Texture BrushTexture;
        public Texture BrushNormalTexture;
        public Texture BrushHeightTexture;
        /// <summary>The side of the stamped square, as a fraction of the canvas.</summary>
        public float Scale;
        /// <summary>Degrees, counter-clockwise.</summary>
        public float RotateAngle;
        public float NormalBlend;
        public float HeightBlend;
        public Color Color;
        public ColorBlendType ColorBlending;
        public NormalBlendType NormalBlending;
        public HeightBlendType HeightBlending;

        Brush() { }
        public Brush(Texture brushTex, float scale, Color color)
            : this(brushTex, scale, color, null, 0, null, 0, ColorBlendType.UseColor, NormalBlendType.UseBrush, HeightBlendType.Add) { }
        public Brush(Texture brushTex, float scale, Color color, ColorBlendType colorBlending)
            : this(brushTex, scale, color, null, 0, null, 0, colorBlending, NormalBlendType.UseBrush, HeightBlendType.Add) { }
        public Brush(Texture brushTex, float scale, Color color, Texture normalTex, float normalBlend)
            : this(brushTex, scale, color, normalTex, normalBlend, null, 0, ColorBlendType.UseColor, NormalBlendType.UseBrush, HeightBlendType.Add) { }
        public Brush(Texture brushTex, float scale, Color color, Texture normalTex, float normalBlend, ColorBlendType colorBlending, NormalBlendType normalBlending)
            : this(brushTex, scale, color, normalTex, normalBlend, null, 0, colorBlending, normalBlending, HeightBlendType.Add) { }
        public Brush(Texture brushTex, float scale, Color color, Texture normalTex, float normalBlend, Texture heightTex, float heightBlend,
            ColorBlendType colorBlending, NormalBlendType normalBlending, HeightBlendType heightBlending)
        {
            BrushTexture = brushTex;
            Scale = scale;
            Color = color;
            BrushNormalTexture = normalTex;
            NormalBlend = normalBlend;
            BrushHeightTexture = heightTex;
            HeightBlend = heightBlend;
            ColorBlending = colorBlending;
            NormalBlending = normalBlending;
            HeightBlending = heightBlending;
        }

        public object Clone() { return MemberwiseClone(); }
    }
}
