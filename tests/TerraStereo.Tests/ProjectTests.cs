/*
 * Tests opening, converting and reconverting projects, and reads the loaded point count back
 * through pcvGetProjectInfo. Each test writes its LAS blocks and .prj into its own folder and
 * opens them through Form1. It then checks engine state, pixels in the view, or progress
 * reporting. The error and interruption tests stop the form's timer and call checkProgress
 * directly once the progress status goes negative.
 */
using System.IO;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

public unsafe class ProjectTests
{
    /// <summary>
    /// Only the point count is returned, but every other output also needs storage, since each
    /// argument is an address.
    /// </summary>
    private static long PointCount()
    {
        sbyte* name;
        long points, blocks, bytes;
        int x, y, z;
        Assert.True(Module1.pcvGetProjectInfo(&name, &points, &blocks, &bytes, &x, &y, &z));
        return points;
    }

    [Fact]
    public void OpenShowsThePointsInBothViews()
    {
        Ui.Run(() =>
        {
            var prj = Las.TwoBlockProject(Ui.Dir("open"));
            var form = Viewer.Open(prj);
            Assert.True(Module1.pcvIsProjectLoaded());
            Assert.True(File.Exists(Path.ChangeExtension(prj, ".pcv")));
            // Two blocks of 41 × 41 points give 3362.
            Assert.Equal(2 * 41 * 41, PointCount());
            Assert.True(Viewer.Pixels(Viewer.Panel(form, 1)) > 1000);
            Assert.True(Viewer.Pixels(Viewer.Panel(form, 2)) > 1000);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void ReconvertShowsTheChangedBlock()
    {
        Ui.Run(() =>
        {
            var dir = Ui.Dir("reconvert");
            var prj = Las.TwoBlockProject(dir);
            var form = Viewer.Open(prj);
            // While the project is open, east.las is rewritten as a 10-unit, format-0 grid of 21 ×
            // 21 = 441 points.
            Las.Write(Path.Combine(dir, "east.las"), Las.Grid(1020.5, 2000, 10, 0.5, (x, y) => new LasPoint { Z = 20, Intensity = 3000 }), 0);
            // Reopening without the reconvert flag must keep the old count; with it the new block
            // is read, giving 1681 + 441 = 2122.
            form.openProject(prj, false);
            Viewer.WaitIdle(form);
            Assert.Equal(2 * 41 * 41, PointCount());
            form.openProject(prj, true);
            Viewer.WaitIdle(form);
            Assert.Equal(41 * 41 + 21 * 21, PointCount());
            Viewer.Close(form);
        });
    }

    [Fact]
    public void ProjectFromLasFilesOpens()
    {
        Ui.Run(() =>
        {
            var dir = Ui.Dir("fromlas");
            Las.TwoBlockProject(dir);
            var prj = Path.Combine(dir, "made.prj");
            // Builds a .prj from the two LAS paths alone, with no bounds written by the test.
            Form1.writeProjectFile(prj, new[] { Path.Combine(dir, "west.las"), Path.Combine(dir, "east.las") });
            var form = Viewer.Open(prj);
            Assert.Equal(2 * 41 * 41, PointCount());
            Viewer.Close(form);
        });
    }

    [Fact]
    public void MissingBlockGivesTheEngineMessageAndTheProgramGoesOn()
    {
        Ui.Run(() =>
        {
            var dir = Ui.Dir("missing");
            var prj = Path.Combine(dir, "bad.prj");
            // The block names a file that does not exist; the returned message must name it, and
            // the progress bar must be hidden again.
            File.WriteAllText(prj, "Block nothere.las\n 0 0\n");
            var form = Viewer.Show();
            Ui.Field<System.Windows.Forms.Timer>(form, "timer1").Stop();
            form.openProject(prj, false);
            Ui.PumpUntil(() => Module1.pcvCalculateGetProgressStatus() < 0);
            var error = form.checkProgress();
            Assert.Contains("nothere.las", error);
            Assert.False(Ui.Field<System.Windows.Forms.ToolStripProgressBar>(form, "toolStripProgressBar1").Visible);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void FitFramesTheWholeProject()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("fit")));
            var panel = Viewer.Panel(form);
            var width = Viewer.Width(panel);
            // The fitted width must fall between a third of iSize and iSize, drop below half after
            // moving up 200, and come back exactly with the fit item.
            Assert.InRange(width, panel.rp.view->iSize / 3, panel.rp.view->iSize);
            panel.camera.move(0, 0, 200);
            Ui.Call(form, "renderPCV", true, false);
            Assert.True(Viewer.Width(panel) < width / 2);
            Ui.Click(form, "fitViewdclickWheelButtonToolStripMenuItem");
            Assert.Equal(width, Viewer.Width(panel));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void ClickingTheProgressBarInterruptsTheWork()
    {
        Ui.Run(() =>
        {
            var dir = Ui.Dir("interrupt");
            // A 200-unit grid at 0.25 spacing holds 801 × 801 = 641,601 points.
            Las.Write(Path.Combine(dir, "big.las"), Las.Grid(0, 0, 200, 0.25, (x, y) => new LasPoint { Z = 1 }), 0);
            var prj = Path.Combine(dir, "big.prj");
            File.WriteAllText(prj, "Block big.las\n");
            var form = Viewer.Show();
            Ui.Field<System.Windows.Forms.Timer>(form, "timer1").Stop();
            form.openProject(prj, false);
            // The click goes to the ProgressBar inside the tool strip item; checkProgress must
            // then return Interrupted, with no project loaded.
            Ui.Call(Ui.Field<System.Windows.Forms.ToolStripProgressBar>(form, "toolStripProgressBar1").ProgressBar, "OnClick", System.EventArgs.Empty);
            Ui.PumpUntil(() => Module1.pcvCalculateGetProgressStatus() < 0);
            Assert.Equal("Interrupted", form.checkProgress());
            Assert.False(Module1.pcvIsProjectLoaded());
            Viewer.Close(form);
        });
    }
}
