/*
 * Declares serialized fields only: an erase flag, a brush and three sliders limited to 0–1 in the
 * Inspector.
 */
using System;
using MoreMountains.NiceVibrations;
using UnityEngine;
using UnityEngine.Serialization;

namespace DrawingSpace
{
    public class DrawingTouchCSharp : LuaFramework.LuaBehaviour
    {
        public bool erase;
        public Es.InkPainter.Brush brush;

        [Range(0, 1)]
        public float mainColor = 0.48999f;
        [Range(0, 1)]
        public float targetColor = 1.0f;
        [Range(0, 1)]
        public float alpha = 0.999f;
    }
}
