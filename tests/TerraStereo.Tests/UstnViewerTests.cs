/*
 * Drives the host-embedded viewer through its menus: open, update, colour channels, classification
 * mask, host colour table and exit, each on the two-block project. Menu runs an action, then waits
 * until the engine reports no progress and the progress bar is hidden, so assertions see finished
 * work. Pixels renders the loaded project through Module1 into a 200 by 200 buffer and counts one
 * colour, checking what the engine draws without reading the window. AnswerFile queues a file
 * dialog answer before the click that opens it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

// TerraStereo for CE as its host drives it, on the two-block project: west block red, class 2, intensity
// 500; east block blue, class 6, intensity 3000.
public unsafe class UstnViewerTests
{
    private static UstnViewer Open(string prj)
    {
        // Settings are set before Show, and a null path leaves no project loaded.
        var viewer = new UstnViewer { settings = new Settings1() };
        viewer.Show();
        Ui.Pump(300);
        if (prj != null)
            Menu(viewer, () => viewer.openProject(prj, false));
        return viewer;
    }

    // runs the action and waits until the engine's work is done and the window has followed it
    private static void Menu(UstnViewer viewer, Action action)
    {
        action();
        // A progress status below zero is what this wait takes to mean no calculation is running.
        Ui.PumpUntil(() => Module1.pcvCalculateGetProgressStatus() < 0 && !Ui.Field<ToolStripProgressBar>(viewer, "toolStripProgressBar1").Visible);
        Ui.Pump(300);
    }

    private static void Menu(UstnViewer viewer, string item) => Menu(viewer, () => Ui.Click(viewer, item));

    // how many of Snap, Views and Rendering are enabled
    private static int Enabled(UstnViewer viewer) => new[] { Ui.Field<GroupBox>(viewer, "groupBoxSnap").Enabled,
        Ui.Field<GroupBox>(viewer, "groupBoxViews").Enabled, Ui.Field<ToolStripItem>(viewer, "renderingToolStripMenuItem").Enabled }.Count(e => e);

    // answers the next file dialog: the path typed into its file name and Open, or Cancel for null
    private static void AnswerFile(string path)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // The dialog's window is found by type name. Its owner field leads to the FileDialog,
            // whose private fileNameComboBox takes the path as if typed.
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
            if (form == null)
                return;
            // Disposing on the first tick that finds a dialog means only one dialog is answered.
            timer.Dispose();
            if (path != null)
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(Ui.Field<object>(form, "owner"))).Text = path;
            (path == null ? form.CancelButton : form.AcceptButton).PerformClick();
        };
        timer.Start();
    }

    // the engine's image of a fitted view of the project: how many pixels have the colour (0xRRGGBB)
    private static int Pixels(uint color)
    {
        var view = new ProjectionImageData { iSize = 200, jSize = 200 };
        // The buffer holds 200*200 four-byte values, allocated by hand for the raw image pointer
        // and freed after counting.
        view.image = (uint*)Marshal.AllocHGlobal(200 * 200 * 4);
        Module1.pcvSetDefaultView(&view);
        Module1.pcvSetView(&view);
        var count = 0;
        for (var i = 0; i < 200 * 200; i++)
            if ((view.image[i] & 0xFFFFFF) == color)
                count++;
        Marshal.FreeHGlobal((IntPtr)view.image);
        return count;
    }

    [Fact]
    public void OpenProjectEnablesTheControlsAndCancelLeavesThemDisabled()
    {
        Ui.Run(() =>
        {
            var prj = Las.TwoBlockProject(Ui.Dir("ce-open"));
            var viewer = Open(null);
            AnswerFile(null);
            Menu(viewer, "openProjectToolStripMenuItem");
            // Cancelling the open dialog must leave all three controls disabled.
            Assert.Equal(0, Enabled(viewer));
            AnswerFile(prj);
            Menu(viewer, "openProjectToolStripMenuItem");
            Assert.True(Module1.pcvIsProjectLoaded());
            // Fewer black pixels than the full 40000 shows that something was drawn.
            Assert.True(Pixels(0) < 200 * 200);
            Assert.Equal(3, Enabled(viewer));
            viewer.Close();
        });
    }

    [Fact]
    public void UpdateProjectConvertsTheChangedBlock()
    {
        Ui.Run(() =>
        {
            var dir = Ui.Dir("ce-update");
            var prj = Las.TwoBlockProject(dir);
            var viewer = Open(prj);
            Las.Write(System.IO.Path.Combine(dir, "east.las"), Las.Grid(1020.5, 2000, 10, 0.5, (x, y) => new LasPoint { Z = 20, Class = 6 }), 0);
            AnswerFile(prj);
            Menu(viewer, "updateProjectToolStripMenuItem");
            sbyte* name;
            long points, blocks, bytes;
            int px, py, pz;
            Assert.True(Module1.pcvGetProjectInfo(&name, &points, &blocks, &bytes, &px, &py, &pz));
            // The expected total is 41*41 + 21*21 = 1681 + 441 = 2122 points, from the west block
            // and the rewritten east block.
            Assert.Equal(41 * 41 + 21 * 21, points);
            Assert.Equal(3, Enabled(viewer));
            viewer.Close();
        });
    }

    [Fact]
    public void RenderingChannelsColourThePoints()
    {
        Ui.Run(() =>
        {
            var viewer = Open(Las.TwoBlockProject(Ui.Dir("ce-channels")));
            Menu(viewer, "rgbToolStripMenuItem");
            // RGB shows both blocks' colours, intensity shows neither pure red nor pure blue, and
            // classification gives two other colours.
            Assert.True(Pixels(0xFF0000) > 1000 && Pixels(0x0000FF) > 1000);
            Menu(viewer, "intensityToolStripMenuItem");
            Assert.Equal(0, Pixels(0xFF0000) + Pixels(0x0000FF));
            Menu(viewer, "classificationToolStripMenuItem");
            Assert.True(Pixels(0x96643C) > 1000 && Pixels(0xE63228) > 1000);
            viewer.Close();
        });
    }

    [Fact]
    public void ClassificationVisibilityHidesAClass()
    {
        Ui.Run(() =>
        {
            var viewer = Open(Las.TwoBlockProject(Ui.Dir("ce-mask")));
            Menu(viewer, "rgbToolStripMenuItem");
            Ui.Answer<ClassificationMask>(dialog =>
            {
                // Unchecking item 6 must remove the blue east block while the red west block
                // stays.
                dialog.checkedListBoxClasses.SetItemChecked(6, false);
                dialog.AcceptButton.PerformClick();
            });
            Menu(viewer, "maskWithClassificationToolStripMenuItem");
            Assert.Equal(0, Pixels(0x0000FF));
            Assert.True(Pixels(0xFF0000) > 1000);
            viewer.Close();
        });
    }

    [Fact]
    public void ExportDgnColorTableGivesTheHostColoursToTheClasses()
    {
        Ui.Run(() =>
        {
            var viewer = Open(Las.TwoBlockProject(Ui.Dir("ce-colors")));
            // The stub host table gives entry i the grey i*0x101010, masked to 24 bits. So entry 2
            // is 0x202020 and entry 6 is 0x606060, which the assertion looks for.
            viewer.getColorTable = table => Marshal.Copy(Enumerable.Range(0, 256).Select(i => i * 0x101010 & 0xFFFFFF).ToArray(), 0, table, 256);
            Menu(viewer, "classificationToolStripMenuItem");
            Menu(viewer, "exportDgnColorTableToolStripMenuItem");
            Assert.True(Pixels(0x202020) > 1000 && Pixels(0x606060) > 1000);
            viewer.Close();
        });
    }

    [Fact]
    public void ExitCallsTheHost()
    {
        Ui.Run(() =>
        {
            var viewer = Open(null);
            var closed = false;
            // The host's exit callback is replaced with one that records that it was called.
            viewer.guiExit = () => closed = true;
            Ui.Click(viewer, "exitToolStripMenuItem");
            Ui.Pump(200);
            Assert.True(closed && viewer.IsDisposed);
        });
    }
}
