// Stand-in of the Unity engine (no Unity here): cameras, layers and canvases. Nothing is drawn; the
// components keep the state the code sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }
        /// <summary>
        /// Always the whole screen here, even for a camera that renders to a texture or to part of
        /// the screen; Unity takes a camera's pixel size from its viewport rect and target texture.
        /// </summary>
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        /// <summary>
        /// Read-only here and always the screen's ratio, unlike Unity, where aspect can be set and
        /// otherwise follows the camera's own pixel size.
        /// </summary>
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>Half the view's height at depth z: orthographicSize, or from fieldOfView in perspective.</summary>
        float HalfHeight(float z) { return orthographic ? orthographicSize : z * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }
        /// <summary>Pixels from the bottom left; z is the depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(v.z);
            return new Vector3(pixelWidth * (0.5f + v.x / (2f * h * aspect)), pixelHeight * (0.5f + v.y / (2f * h)), v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            return transform.position + transform.rotation * new Vector3((position.x / pixelWidth - 0.5f) * 2f * h * aspect, (position.y / pixelHeight - 0.5f) * 2f * h, position.z);
        }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.AllSceneObjects())
                    if (go.CompareTag("MainCamera") && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled) return c;
                    }
                return null;
            }
        }
    }

    public struct LayerMask
    {
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        int m_Mask;
        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }
        public static string LayerToName(int layer) { return layer >= 0 && layer < s_Names.Length ? s_Names[layer] : string.Empty; }
        public static int NameToLayer(string layerName)
        {
            int i = System.Array.IndexOf(s_Names, layerName);
            return layerName.Length == 0 ? -1 : i;
        }
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) mask |= 1 << l; }
            return mask;
        }
    }

    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }
}
