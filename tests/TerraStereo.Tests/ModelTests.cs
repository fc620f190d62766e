/*
 * Tests ObjModel.read and the display of an imported model. Obj writes a 512 × 256 texture that is
 * lime on its left half and magenta on its right, a material file that names it, and an OBJ whose
 * four vertices at z 25 span x 1010–1030 with uv corners in the same order. Colors turns on
 * recording for both panels, renders each once, and projects world points to the screen to read
 * the recorded pixel. This lets one test compare both stereo views before, with, and after
 * clearing the model.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

// Imported Wavefront models: two triangles over the two-block project, textured green (west half) and
// magenta (east half).
public unsafe class ModelTests
{
    private static string Obj(string dir, string text, string texture = "tex.png")
    {
        using (var image = new Bitmap(512, 256))
        using (var g = Graphics.FromImage(image))
        {
            g.Clear(Color.Magenta);
            // Filling x 0–255 lime over a magenta background leaves x 256–511 magenta, the half
            // that GetPixel(300, 0) reads later.
            g.FillRectangle(Brushes.Lime, 0, 0, 256, 256);
            image.Save(Path.Combine(dir, "tex.png"));
        }

        File.WriteAllText(Path.Combine(dir, "model.mtl"), "newmtl skin\nmap_Kd " + texture + "\n");
        var path = Path.Combine(dir, "model.obj");
        // Vertex i and uv i are listed in the same order, so a face's v/vt pairs here always
        // match.
        File.WriteAllText(path, "mtllib model.mtl\nv 1010 2005 25\nv 1030 2005 25\nv 1030 2015 25\nv 1010 2015 25\n" +
                                "vt 0 0\nvt 1 0\nvt 1 1\nvt 0 1\n" + text);
        return path;
    }

    // the colours where two places show in each view, from the frames both display threads draw next
    private static Color[] Colors(Form1 form, double x1, double x2)
    {
        var dir = Ui.Dir("frames");
        Viewer.Panel(form).setRecordDir(dir);
        Viewer.Panel(form, 2).setRecordDir(dir);
        Ui.Click(form, "recordViewToolStripMenuItem");
        // Panel 2 is made active and rendered first, then panel 1, each one while it is active.
        for (var n = 2; n >= 1; n--)
        {
            Ui.Call(form, "setActivePanel", Viewer.Panel(form, n));
            Ui.Call(form, "renderPCV", true, false);
        }

        Ui.Click(form, "recordViewToolStripMenuItem");
        Ui.Field<ThreadOpenGL>(form, "oglThread").waitIdle();
        Ui.Field<ThreadOpenGL>(form, "oglThread2").waitIdle();
        var colors = new Color[4];
        for (var n = 1; n <= 2; n++)
        {
            var panel = Viewer.Panel(form, n);
            // Single() needs exactly one file with the panel's name prefix; a second recorded
            // frame for that panel would make it throw.
            using var frame = new Bitmap(Directory.GetFiles(dir, panel.Name + "_*").Single());
            for (var k = 0; k < 2; k++)
            {
                var p = new Point3Dd { x = k == 0 ? x1 : x2, y = 2010, z = 25 };
                int xl, xr, y;
                float depth, ppm;
                // Only xl and y are used to sample the frame; xr, depth and ppm are written but
                // not read.
                Module1.pcvCalculateProjection(&xl, &xr, &y, &depth, &ppm, &p, panel.rp.view);
                // Index 2*(n-1)+k: panel 1 fills slots 0–1 and panel 2 fills slots 2–3, each in
                // the order x1, x2.
                colors[2 * (n - 1) + k] = frame.GetPixel(xl, y);
            }
        }

        return colors;
    }

    [Fact]
    public void ImportedModelShowsTexturedInBothViewsUntilCleared()
    {
        Ui.Run(() =>
        {
            var dir = Ui.Dir("model");
            var form = Viewer.Open(Las.TwoBlockProject(dir));
            var before = Colors(form, 1012, 1028);
            form.importModel(ObjModel.read(Obj(dir, "f 1/1 2/2 3/3\nf 1/1 3/3 4/4\n")));
            var lime = Color.FromArgb(255, 0, 255, 0);
            var magenta = Color.FromArgb(255, 255, 0, 255);
            // On a model spanning 1010–1030, x 1012 is u 0.1 and x 1028 is u 0.9, so each panel
            // reads lime and then magenta.
            Assert.Equal(new[] { lime, magenta, lime, magenta }, Colors(form, 1012, 1028));

            Ui.Click(form, "clearModelsToolStripMenuItem");
            // Clearing must restore exactly the colours read before the import.
            Assert.Equal(before, Colors(form, 1012, 1028));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void FacesBecomeTrianglesWithTheirTextureCorners()
    {
        var dir = Ui.Dir("faces");
        // a quad, a triangle counted back from the end, and a face naming a vertex that is not there
        var model = ObjModel.read(Obj(dir, "f 1/1 2/2 3/3 4/4\nf -4/-4 -2/-2 -1/-1\nf 1/1 2/2 9/3\n"));
        // The quad 1-2-3-4 fans into (0,1,2) and (0,2,3); -4, -2 and -1 count back from the fourth
        // vertex to 0, 2 and 3; the face with vertex 9 adds nothing.
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 0, 2, 3 }, model.triIndexes);
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 0, 2, 3 }, model.uvIndexes);
        Assert.Equal(new[] { 0f, 0, 1, 0, 1, 1, 0, 1 }, model.uvs);
        Assert.Equal(1030, model.points[2].x);
        // x 300 lies in the magenta half, so the loaded texture keeps the written image.
        Assert.Equal(Color.FromArgb(255, 255, 0, 255).ToArgb(), model.texture.GetPixel(300, 0).ToArgb());
    }

    [Fact]
    public void FacesWithoutUvsOrAMissingTextureLeaveTheTrianglesUntextured()
    {
        var plain = ObjModel.read(Obj(Ui.Dir("plain"), "f 1 2 3\nf 1//1 3//1 4//1\n"));
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, plain.triIndexes);
        // Faces with no uv reference, including the 1//1 form, give no uv indexes, and the texture
        // stays null even though the material names an existing file.
        Assert.Empty(plain.uvIndexes);
        Assert.Null(plain.texture);

        // The material names gone.png, which Obj never writes, so the triangle is kept but the
        // texture is null.
        var missing = ObjModel.read(Obj(Ui.Dir("missing"), "f 1/1 2/2 3/3\n", "gone.png"));
        Assert.Equal(new[] { 0, 1, 2 }, missing.triIndexes);
        Assert.Null(missing.texture);
    }
}
