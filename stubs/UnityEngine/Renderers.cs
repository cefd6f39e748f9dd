// Stand-in of the Unity engine (no Unity here): renderers. Nothing is drawn; they hold their materials.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public string sortingLayerName { get; set; } = "Default";
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
