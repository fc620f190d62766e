/*
 * Checks that a digitized line becomes a trajectory with headings and times set by distance. The
 * camera must attach to it, ride it by automatic movement, and detach and reattach. Attaching with
 * no trajectory must change nothing. WithTrajectory feeds three points into the form's digitizing
 * layer and clicks the create menu item. The tests then read the result through Module1's
 * trajectory calls and the panel's camera.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

public unsafe class TrajectoryTests
{
    // a line east then north on the west block, made a trajectory
    private static Form1 WithTrajectory()
    {
        var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("trajectory")));
        var line = Ui.Field<AfterDraw>(form, "afterDraw");
        // The points run 8 east from (1002, 2010) to (1010, 2010), then 8 north to (1010, 2018),
        // all at height 10.
        foreach (var (x, y) in new[] { (1002.0, 2010.0), (1010.0, 2010.0), (1010.0, 2018.0) })
        {
            var p = new Point3Dd { x = x, y = y, z = 10 };
            line.addDigitizedPoint(&p, 0xFFFF00);
        }

        Ui.Click(form, "createVisualizationTrajectoryToolStripMenuItem");
        return form;
    }

    [Fact]
    public void LineBecomesTrajectoryWithHeadingsAndTimesByDistance()
    {
        Ui.Run(() =>
        {
            var form = WithTrajectory();
            Assert.Equal(1, Module1.pcvGetTrajectoryCnt());
            PcvTrajPos* trj;
            uint count;
            Assert.Equal(1, Module1.pcvGetTrajectory(&trj, &count, 0));
            Assert.Equal(3u, count);
            // The eastward first point has heading 90, and the north leg and the last point have
            // 0.
            Assert.Equal(new double[] { 90, 0, 0 }, new[] { trj[0].heading, trj[1].heading, trj[2].heading });
            // Times are the distance along the line: 0, 8, and then 8 + 8 = 16.
            Assert.Equal(new double[] { 0, 8, 16 }, new[] { trj[0].time, trj[1].time, trj[2].time });

            // Time 12 is 4 into the north leg, giving (1010, 2014) with heading 0. Time 4 is
            // halfway along the east leg at (1006, 2010), with heading 45, halfway from 90 to 0.
            // Time 99 is past the end and gives the last point with pos 16.
            var p = DualBufferCamera.getTrajectoryPosition(trj, count, 12);
            Assert.Equal((1010.0, 2014.0, 0.0), (p.x, p.y, p.h));
            p = DualBufferCamera.getTrajectoryPosition(trj, count, 4);
            Assert.Equal((1006.0, 2010.0, 45.0), (p.x, p.y, p.h));
            p = DualBufferCamera.getTrajectoryPosition(trj, count, 99);
            Assert.Equal((1010.0, 2018.0, 16.0), (p.x, p.y, p.pos));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void AttachLooksAlongTheLineAndAutomaticMovementRidesItToTheEnd()
    {
        Ui.Run(() =>
        {
            var form = WithTrajectory();
            var camera = Viewer.Panel(form).camera;
            Ui.Click(form, "attachToTrajectoryToolStripMenuItem");
            Assert.True(camera.trjAttached);
            Assert.Equal(new[] { 1002.0, 2010, 10 }, camera.camPos);
            Assert.Equal(-1, camera.rotMatrix[6], 9);

            // Full speed and the A key start the movement, and the camera must pass x 1004 within
            // 5 seconds.
            Ui.Field<TrackBar>(form, "trackBarMovementSpeed").Value = 100;
            Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.A));
            Assert.True(Ui.PumpUntil(() => camera.camPos[0] > 1004, 5000));
            Ui.Click(form, "detachToolStripMenuItem");
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "automaticMovementToolStripMenuItem").Checked);
            // After detaching, the camera is moved by hand. Reattaching must put it back at the
            // stopped position.
            var stopped = (double[])camera.camPos.Clone();
            camera.move(0, 0, 30);
            Ui.Click(form, "reattachToolStripMenuItem");
            Assert.Equal(stopped, camera.camPos);

            Ui.Click(form, "automaticMovementToolStripMenuItem");
            // Automatic movement unchecks itself once it reaches the end point (1010, 2018, 10).
            Assert.True(Ui.PumpUntil(() => !Ui.Field<ToolStripMenuItem>(form, "automaticMovementToolStripMenuItem").Checked, 5000));
            Assert.Equal(new[] { 1010.0, 2018, 10 }, camera.camPos);

            // With top-down view on, attaching puts the camera 100 above the height 10 seen
            // before, giving 110.
            Ui.Click(form, "useTopDownViewOnAttachToolStripMenuItem");
            Ui.Click(form, "attachToTrajectoryToolStripMenuItem");
            Assert.Equal(110, camera.camPos[2]);
            Assert.Equal(1, camera.rotMatrix[8], 9);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void AttachWithoutTrajectoryDoesNothing()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("notrajectory")));
            // camPos is cloned so the later comparison is not made against the same array the
            // camera holds.
            var position = (double[])Viewer.Panel(form).camera.camPos.Clone();
            Assert.Equal(0, Module1.pcvGetTrajectoryCnt());
            Ui.Click(form, "attachToTrajectoryToolStripMenuItem");
            Ui.Click(form, "automaticMovementToolStripMenuItem");
            Assert.False(Viewer.Panel(form).camera.trjAttached);
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "automaticMovementToolStripMenuItem").Checked);
            Assert.Equal(position, Viewer.Panel(form).camera.camPos);
            Viewer.Close(form);
        });
    }
}
