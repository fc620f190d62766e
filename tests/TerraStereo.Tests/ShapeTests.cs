/*
 * Tests digitizing and drawing vector shapes over the two-block project. Click turns a world point
 * into a left mouse down and up at its screen position, adding a point to the active AfterDraw.
 * Closing commands move that chain into the refDraw array as a typed reference shape. Frame takes
 * a snapshot into a record folder and reads the saved file back, so colour checks sample the pixel
 * where a world point projects. Further tests cover line depth modes, closing rules, text export
 * and import, nearest-shape picking, and shapelib import.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

public unsafe class ShapeTests
{
    private static void Click(Form1 form, double x, double y, double z)
    {
        // Down and up go to the first panel at the same pixel, so no drag occurs between them.
        var (sx, sy) = Viewer.Screen(Viewer.Panel(form), x, y, z);
        var panel = Viewer.Panel(form);
        Ui.Call(form, "pcvPanel_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, sx, sy, 0));
        Ui.Call(form, "pcvPanel_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, sx, sy, 0));
    }

    /// <summary>
    /// Each colour check compares a sampled pixel with this opaque yellow.
    /// </summary>
    private static readonly Color Yellow = Color.FromArgb(255, 255, 255, 0);

    private static AfterDraw Active(Form1 form) => Ui.Field<AfterDraw>(form, "afterDraw");

    private static AfterDraw[] References(Form1 form) => Ui.Field<AfterDraw[]>(form, "refDraw");

    // the frame the display thread draws next, read back from the record folder
    private static Bitmap Frame(Form1 form, PcvPanel panel)
    {
        var dir = Ui.Dir("frames");
        panel.setRecordDir(dir);
        Ui.Click(form, "takeASnapshotToolStripMenuItem");
        // Waits up to 5 s for a file to appear and then pumps another 300 ms before opening it;
        // the Bitmap keeps the file open until the caller disposes it.
        Assert.True(Ui.PumpUntil(() => Directory.GetFiles(dir).Length > 0, 5000));
        Ui.Pump(300);
        return new Bitmap(Directory.GetFiles(dir)[0]);
    }

    [Fact]
    public void ChainClicksClosedAsFilledPolygonGoToTheSurveyFileAndShowFilled()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("polygon")));
            var survey = Ui.Field<Settings1>(form, "settings").textBoxSurveyPath.Text;
            // The survey file is deleted first, so its contents afterwards hold only this test's
            // points.
            File.Delete(survey);
            Click(form, 1002, 2002, 10);
            Click(form, 1018, 2002, 10);
            Click(form, 1010, 2018, 10);
            Assert.Equal(3, Active(form).digiPoints.Length);
            // Shift+P must write the three points with three decimals, make one ST_POLYGON
            // reference and empty the active list.
            Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.P | Keys.Shift));
            var lines = File.ReadAllLines(survey).Where(l => l != "").ToArray();
            Assert.Equal(new[] { "1002.000 2002.000 10.000", "1018.000 2002.000 10.000", "1010.000 2018.000 10.000" }, lines);
            Assert.Equal(ShapeType.ST_POLYGON, References(form).Single().type);
            Assert.Empty(Active(form).digiPoints);
            // At y 2006 the triangle spans x 1004–1016, so (1010, 2006) lies inside the fill.
            var inside = Viewer.Screen(Viewer.Panel(form), 1010, 2006, 10);
            using (var frame = Frame(form, Viewer.Panel(form)))
                Assert.Equal(Yellow, frame.GetPixel(inside.x, inside.y));

            // Vectors tab: shapes off, and the cross-plane cursor
            Ui.Field<ComboBox>(form, "comboBoxShapes").SelectedIndex = 0;
            Ui.Field<ComboBox>(form, "comboBoxCursor").SelectedIndex = 2;
            using (var frame = Frame(form, Viewer.Panel(form)))
                Assert.NotEqual(Yellow, frame.GetPixel(inside.x, inside.y));
            Assert.IsType<Cursor2xPlane>(Ui.Field<StereoCursor>(Ui.Field<ThreadOpenGL>(form, "oglThread2"), "cursor"));
            Viewer.Close(form);
        });
    }

    // An L whose fill fans out from its first corner; the view looks north along the ground from between
    // its first two corners and the rest, so that those two lie behind the viewer.
    [Fact]
    public void AFilledPolygonPartlyBehindTheViewerDrawsNothingOutsideIt()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("behind")));
            foreach (var (x, y) in new[] { (1002, 2002), (1018, 2002), (1018, 2006), (1006, 2006), (1006, 2018), (1002, 2018) })
                Click(form, x, y, 10);
            Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.P | Keys.Shift));
            Ui.Field<ComboBox>(form, "comboBoxOrientation").SelectedIndex = 2;
            // y 2004 lies between the first two corners at y 2002 and the rest at 2006 and 2018,
            // one unit above the z-10 plane.
            Viewer.Panel(form).camera.camPos = new double[] { 1010, 2004, 11 };
            using var frame = Frame(form, Viewer.Panel(form));
            // At y 2009 the L covers only x 1002–1006, so (1010, 2009) is outside it.
            var outside = Viewer.Screen(Viewer.Panel(form), 1010, 2009, 10);
            Assert.NotEqual(Yellow, frame.GetPixel(outside.x, outside.y));

            // nor a line from the last corner to the third, past the two behind
            var across = Viewer.Screen(Viewer.Panel(form), 1010, 2012, 10);
            for (var dx = -1; dx <= 1; dx++)
            for (var dy = -1; dy <= 1; dy++)
                Assert.NotEqual(Yellow, frame.GetPixel(across.x + dx, across.y + dy));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void AChainAfterASinglePointShowsItsLinesWhileItGrows()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("chain")));
            Ui.Click(form, "singlePointToolStripMenuItem");
            Click(form, 1005, 2005, 10);
            // A right double-click ends the single-point shape before chain mode starts; the
            // chain's two points must then show a line at their midpoint while it is still open.
            Ui.Call(form, "pcvPanel_MouseDoubleClick", Viewer.Panel(form), new MouseEventArgs(MouseButtons.Right, 2, 0, 0, 0));
            Ui.Click(form, "chainToolStripMenuItem");
            Click(form, 1002, 2010, 10);
            Click(form, 1018, 2010, 10);
            var middle = Viewer.Screen(Viewer.Panel(form), 1010, 2010, 10);
            using var frame = Frame(form, Viewer.Panel(form));
            Assert.Equal(Yellow, frame.GetPixel(middle.x, middle.y));
            Viewer.Close(form);
        });
    }

    // A line on the east block's surface (z 20), lowered as on uneven ground, then well below it.
    [Fact]
    public void LineDepthModesHideWhatLiesBehindThePoints()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("depth")));
            Click(form, 1024, 2010, 20);
            Click(form, 1036, 2010, 20);
            var middle = Viewer.Screen(Viewer.Panel(form), 1030, 2010, 20);
            var points = Active(form).digiPoints;
            // A very large point size makes the points cover the line's pixels, so the line mode
            // decides what shows at the midpoint.
            Ui.Field<TrackBar>(form, "trackBarPointSize").Value = 1000000;
            var lines = Ui.Field<ComboBox>(form, "comboBoxLines");
            Color Shown(int mode, double lower)
            {
                // Moves every digitized point to lower units below the surface at z 20, picks a
                // line mode and samples the midpoint.
                for (var i = 0; i < points.Length; i++)
                    points[i].z = 20 - lower;
                lines.SelectedIndex = mode;
                using var frame = Frame(form, Viewer.Panel(form));
                return frame.GetPixel(middle.x, middle.y);
            }

            Assert.Equal(Yellow, Shown(1, 3));
            Assert.NotEqual(Yellow, Shown(2, 0.05));
            Assert.Equal(Yellow, Shown(3, 0.05));
            Assert.NotEqual(Yellow, Shown(3, 3));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void ClosingRulesInterpretAndClear()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("rules")));
            Click(form, 1002, 2002, 10);
            Click(form, 1010, 2002, 10);
            // With only two points, neither the filled polygon nor the closed line string command
            // may add a reference.
            Ui.Click(form, "filledPolygonToolStripMenuItem");
            Ui.Click(form, "closedLineStringToolStripMenuItem");
            Assert.Empty(References(form));
            Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.D));
            // D leaves a single point at 1006, the mean of 1002 and 1010.
            Assert.Equal(1006, Active(form).digiPoints.Single().x);
            Click(form, 1018, 2002, 10);
            // The middle-of-segment rule puts the click at 1012 between 1006 and 1018 instead of
            // appending it.
            Ui.Click(form, "inTheMiddleOfTheSegmentToolStripMenuItem");
            Click(form, 1012, 2002, 10);
            Assert.Equal(new double[] { 1006, 1012, 1018 }, Active(form).digiPoints.Select(p => p.x));
            Ui.Click(form, "openLineStringToolStripMenuItem");
            // Three points closed as an open line string give one ST_LINE reference.
            Assert.Equal(ShapeType.ST_LINE, References(form).Single().type);
            Click(form, 1002, 2010, 10);
            // The active command clears only the growing chain; the all command also clears the
            // references.
            Ui.Click(form, "activeToolStripMenuItem");
            Assert.Empty(Active(form).digiPoints);
            Assert.Single(References(form));
            Ui.Click(form, "allToolStripMenuItem");
            Assert.Empty(References(form));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void ExportedShapesImportBackAndSelectShapePicksTheNearest()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("export")));
            Click(form, 1002, 2002, 10);
            Click(form, 1008, 2002, 10);
            Click(form, 1005, 2008, 10);
            Ui.Click(form, "closedLineStringToolStripMenuItem");
            Click(form, 1030, 2010, 20);
            Ui.Click(form, "singlePointToolStripMenuItem");
            Ui.Click(form, "openLineStringToolStripMenuItem");
            var file = Path.Combine(Ui.Dir("shapes"), "shapes.txt");
            // Exactly two references come back: the closed line string and the single point, each
            // with its type and coordinates. The open line string command runs with no active
            // points and adds nothing.
            PointExport.writeShapes(file, References(form));
            Ui.Click(form, "allToolStripMenuItem");
            form.addReferenceShapes(PointExport.readShapes(file));
            var shapes = References(form);
            Assert.Equal(new[] { ShapeType.ST_LINE_CLOSED, ShapeType.ST_POINT }, shapes.Select(s => s.type).ToArray());
            Assert.Equal(new double[] { 1002, 1008, 1005 }, shapes[0].digiPoints.Select(p => p.x));
            Assert.Equal(20, shapes[1].digiPoints.Single().z);

            // After a render and a 300 ms pump, selection picks the reference nearest (1029,
            // 2011): the point at 1030 returns to the active chain and one reference is left.
            Ui.Click(form, "selectShapeToolStripMenuItem");
            Ui.Call(form, "renderPCV", true, false);
            Ui.Pump(300);
            Click(form, 1029, 2011, 20);
            Assert.Equal(1030, Active(form).digiPoints.Single().x);
            Assert.Single(References(form));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void ShapeFilesImportThroughShapelib()
    {
        var shp = Path.Combine(Ui.Dir("shp"), "roofs");
        // shpcreate makes a polygon shapefile and shpadd adds one ring; the argument string
        // containing " 1000" selects shpadd.
        foreach (var args in new[] { $"{shp} polygon", $"{shp} 1000 2000 1010 2000 1010 2010 1000 2000" })
            Process.Start(new ProcessStartInfo(args.Contains(" 1000") ? "shpadd" : "shpcreate", args) { UseShellExecute = false }).WaitForExit();
        Ui.Run(() =>
        {
            var shapes = Form1.readShapeFile(shp + ".shp");
            Assert.Equal(ShapeType.ST_POLYGON, shapes.Single().type);
            // The ring written repeats its first vertex at the end, but only three x values come
            // back.
            Assert.Equal(new double[] { 1000, 1010, 1010 }, shapes[0].digiPoints.Select(p => p.x));
        });
    }
}
