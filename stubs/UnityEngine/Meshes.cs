// Stand-in of the Unity engine (no Unity here): meshes, their components and Graphics.Blit. Nothing
// is drawn; a mesh holds its vertices and triangles, a blit copies pixel arrays.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public sealed class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }

        /// <summary>Copies the mesh as it is posed now (no bones move here, so as it was made) into mesh.</summary>
        public void BakeMesh(Mesh mesh)
        {
            mesh.vertices = sharedMesh != null ? (Vector3[])sharedMesh.vertices.Clone() : new Vector3[0];
            mesh.triangles = sharedMesh != null ? (int[])sharedMesh.triangles.Clone() : new int[0];
        }
    }

    public static class Graphics
    {
        /// <summary>Copies source's pixels into dest, scaled to dest's size (nearest pixel).</summary>
        public static void Blit(Texture source, RenderTexture dest)
        {
            Color[] from = source.pixels, to = dest.pixels;
            for (int y = 0; y < dest.height; y++)
                for (int x = 0; x < dest.width; x++)
                    to[y * dest.width + x] = from[y * source.height / dest.height * source.width + x * source.width / dest.width];
        }
    }
}
