/*
 * Checks painting on ink canvases: a helper gives every canvas a white 8 x 8 main texture, so any
 * pixel still white was never painted. Each test paints with a Brush at a UV point and then reads
 * the first paint set's texture through Pixels. The tests cover taking and restoring backups,
 * refusing backups that are released or belong to another canvas, MyInkPainterEx attaching,
 * disabling and re-enabling canvases and colliders, and a brush that Lua builds from MyBrushData.
 */
using DrawingSpace;
using Es.InkPainter;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Ink painting: MyInkCanvas snapshots, MyInkPainterEx, and brushes made in Lua.</summary>
    public class InkPainterTests : EngineTest
    {
        /// <summary>An 8 x 8 white texture as a material's _MainTex.</summary>
        static Material WhiteMaterial()
        {
            // An 8 x 8 texture has 64 pixels, so the indices checked below run from 0 to 63.
            Texture2D tex = new Texture2D(8, 8);
            for (int i = 0; i < tex.pixels.Length; i++) tex.pixels[i] = Color.white;
            return new Material(Shader.Find("Standard")) { mainTexture = tex };
        }

        /// <summary>A MyInkCanvas as the editor sets one up: its paint set given before Awake.</summary>
        static MyInkCanvas Canvas(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Renderer>().sharedMaterial = WhiteMaterial();
            // On an inactive object AddComponent holds back Awake until SetActive(true) on the
            // next-but-one line. The paint set added in between is therefore in place when the
            // canvas initialises; without this the canvas would wake with an empty paint set.
            go.SetActive(false);
            MyInkCanvas canvas = go.AddComponent<MyInkCanvas>();
            canvas.paintSet.Add(new InkCanvas.PaintSet("_MainTex", "_BumpMap", "_ParallaxMap", true, false, false));
            go.SetActive(true);
            return canvas;
        }

        static Color[] Pixels(InkCanvas canvas) { return canvas.paintSet[0].paintMainTexture.pixels; }

        [Fact]
        public void RestoringABackupBringsBackThePaintOfThatMoment()
        {
            MyInkCanvas canvas = Canvas("wall");
            // The canvas paints into a texture that it has installed as the renderer's material
            // texture, so its strokes show on the object itself.
            Assert.Same(canvas.paintSet[0].paintMainTexture, canvas.GetComponent<Renderer>().sharedMaterial.mainTexture);
            // A brush of scale 0.5 at (0.25, 0.25) turns pixels 0 to 3 red and leaves pixel 4
            // white, as the check after the restore shows.
            Assert.True(canvas.Paint(new Brush(null, 0.5f, Color.red), new Vector2(0.25f, 0.25f)));
            MyInkCanvas.BackupData backup = canvas.Backup();
            Brush blue = new Brush(null, 0.5f, Color.blue);
            canvas.Paint(blue, new Vector2(0.25f, 0.25f));
            canvas.Paint(blue, new Vector2(0.75f, 0.75f));
            // Blue has overwritten red at pixel 0, so the restore must bring back pixels that were
            // replaced, not only pixels added since.
            Assert.Equal(Color.blue, Pixels(canvas)[0]);

            // Painting with a BackupData returns true and writes the snapshot back. Pixels 0 to 3
            // are red again and pixel 63 is white, so the blue stroke near (0.75, 0.75) is undone
            // as well.
            Assert.True(canvas.Paint(backup));
            Color[] px = Pixels(canvas);
            Assert.Equal(new[] { Color.red, Color.red, Color.red, Color.red, Color.white }, new[] { px[0], px[1], px[2], px[3], px[4] });
            Assert.Equal(Color.white, px[63]);
        }

        [Fact]
        public void PaintWithAReleasedOrForeignBackupDoesNothing()
        {
            MyInkCanvas canvas = Canvas("wall"), other = Canvas("floor");
            canvas.Paint(new Brush(null, 1f, Color.red), new Vector2(0.5f, 0.5f));
            MyInkCanvas.BackupData backup = canvas.Backup();
            // A backup taken from one canvas is refused by another: Paint returns false and the
            // other canvas stays white.
            Assert.False(other.Paint(backup));
            Assert.Equal(Color.white, Pixels(other)[0]);

            canvas.Release(backup);
            // A second Release of the same backup raises no error, and afterwards the released
            // backup no longer paints.
            canvas.Release(backup);
            Assert.False(canvas.Paint(backup));
        }

        [Fact]
        public void AddInkCanvasPaintsEachMaterialSlotAndASecondCallKeepsTheCanvas()
        {
            GameObject go = new GameObject("statue");
            Material bumpy = WhiteMaterial();
            // Only the first material slot has a _BumpMap texture, which decides which paint set
            // gets normal painting.
            bumpy.SetTexture("_BumpMap", new Texture2D(4, 4));
            go.AddComponent<Renderer>().sharedMaterials = new[] { bumpy, WhiteMaterial() };
            Mesh mesh = new Mesh();
            go.AddComponent<MeshFilter>().sharedMesh = mesh;

            // AddInkCanvas makes one paint set per material slot. Normal painting is on only for
            // the slot that has a bump map (true, false), while main painting is on for the second
            // slot as well. It also adds a MeshCollider that shares the MeshFilter's mesh.
            InkCanvas canvas = MyInkPainterEx.AddInkCanvas(go);
            Assert.Equal(new[] { true, false }, canvas.paintSet.ConvertAll(s => s.useNormalPaint));
            Assert.NotNull(canvas.paintSet[0].paintNormalTexture);
            Assert.True(canvas.paintSet[1].useMainPaint);
            Assert.Same(mesh, go.GetComponent<MeshCollider>().sharedMesh);
            // The canvas is painted before it is disabled, so the later check can show that the
            // paint outlasts the disable and re-add cycle.
            canvas.PaintUVDirect(new Brush(null, 1f, Color.red), new Vector2(0.5f, 0.5f));

            // Disabling switches off both the canvas and its collider instead of removing them.
            MyInkPainterEx.DisableInkCanvas(go);
            Assert.False(canvas.enabled);
            Assert.False(go.GetComponent<MeshCollider>().enabled);
            // A second AddInkCanvas returns the existing canvas and re-enables it and its
            // collider. No second InkCanvas is added, and pixel 0 keeps the earlier red.
            Assert.Same(canvas, MyInkPainterEx.AddInkCanvas(go));
            Assert.True(canvas.enabled && go.GetComponent<MeshCollider>().enabled);
            Assert.Single(go.GetComponents<InkCanvas>());
            Assert.Equal(Color.red, Pixels(canvas)[0]);
        }

        [Fact]
        public void ASkinnedMeshGivesTheColliderABakedCopy()
        {
            GameObject go = new GameObject("body");
            SkinnedMeshRenderer skin = go.AddComponent<SkinnedMeshRenderer>();
            skin.sharedMaterial = WhiteMaterial();
            skin.sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.one, new Vector3(1, 0, 0) }, triangles = new[] { 0, 1, 2 } };

            // With a SkinnedMeshRenderer the collider gets its own mesh, a separate object from
            // the skin's shared mesh but holding the same vertices.
            MyInkPainterEx.AddInkCanvas(go);
            Mesh baked = go.GetComponent<MeshCollider>().sharedMesh;
            Assert.NotSame(skin.sharedMesh, baked);
            Assert.Equal(skin.sharedMesh.vertices, baked.vertices);
        }

        [Fact]
        public void ABrushMadeInLuaFromMyBrushDataPaintsACanvas()
        {
            Texture2D tip = new Texture2D(2, 2);
            // The 2 x 2 tip is green in pixels 0 to 2 and clear in pixel 3.
            for (int i = 0; i < 4; i++) tip.pixels[i] = Color.green;
            tip.pixels[3] = Color.clear;
            GameObject holder = new GameObject("drawing");
            // The holder stays inactive, so DrawingTouchCSharp never starts its lifecycle; it only
            // carries the brush field that the Lua script sets.
            holder.SetActive(false);
            DrawingTouchCSharp drawing = holder.AddComponent<DrawingTouchCSharp>();
            using (LuaState lua = new LuaState())
            {
                // Binding registers the wrapped types, so the script can reach MyBrushData, the
                // Es.InkPainter blend enum and the members of the objects passed in.
                LuaBinder.Bind(lua);
                lua["tip"] = tip;
                lua["drawing"] = drawing;
                // The script fills a MyBrushData with the tip, scale 0.5 and the UseBrush blend
                // type, and then stores the Brush that its Create returns on the drawing
                // component.
                lua.DoString(@"
                    local data = MyBrushData.New()
                    data.brushTexture = tip
                    data.brushScale = 0.5
                    data.colorBlendType = Es.InkPainter.Brush.ColorBlendType.UseBrush
                    drawing.brush = data:Create()", "brush");
            }
            MyInkCanvas canvas = Canvas("wall");
            // With UseBrush the tip's green lands on pixel 0, while pixels 27 (3 * 8 + 3) and 4
            // stay white.
            Assert.True(canvas.Paint(drawing.brush, new Vector2(0.25f, 0.25f)));
            Color[] px = Pixels(canvas);
            Assert.Equal(Color.green, px[0]);
            Assert.Equal(Color.white, px[3 * 8 + 3]);
            Assert.Equal(Color.white, px[4]);
        }
    }
}
