/*
 * Stores brush settings as a ScriptableObject asset and builds an InkPainter Brush from them
 * through Create.
 */
using System;
using Es.InkPainter;
using UnityEngine;
using Sprite = UnityEngine.Sprite;

[Serializable]
public class MyBrushData : ScriptableObject
{
    public Texture brushTexture;
    public Texture brushNormalTexture;
    public Texture brushHeightTexture;
    /// <summary>
    /// New assets start with scale and both blend amounts at 0.1 and no rotation.
    /// </summary>
    public float brushScale = 0.1f;
    public float brushNormalBlend = 0.1f;
    public float brushHeightBlend = 0.1f;
    public float rotateAngle = 0;
    public Color brushColor;
    public Brush.ColorBlendType colorBlendType;
    public Brush.NormalBlendType normalBlendType;
    public Brush.HeightBlendType heightBlendType;

    /// <summary>
    /// Each call returns a new Brush from the current field values; RotateAngle is set through the
    /// object initializer rather than the constructor.
    /// </summary>
    public Brush Create()
    {
        return new Brush(
            brushTexture, 
            brushScale,  
            brushColor,  
            brushNormalTexture,  
            brushNormalBlend,  
            brushHeightTexture,  
            brushHeightBlend,  
            colorBlendType,  
            normalBlendType,  
            heightBlendType)
        { RotateAngle = rotateAngle};
    }
}
