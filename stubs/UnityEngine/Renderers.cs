// Stand-in of the Unity engine (no Unity here): renderers. Nothing is drawn; they hold their materials.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        [SerializeField] Material[] m_Materials = new Material[0];
        public Material material { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        /// <summary>The material slots; the first is material.</summary>
        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); } }
        public string sortingLayerName { get; set; } = "Default";
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
