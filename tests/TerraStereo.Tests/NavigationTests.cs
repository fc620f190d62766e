/*
 * Drives camera navigation through Form1's private handlers, calling them by name with synthetic
 * event args: mouse drags, wheel messages, key presses, orientation choices, clips, saved
 * positions, cross-section digitizing, and SpaceMouse input read from a text file. After each step
 * the tests read the camera's rotation matrix and position, or count and compare pixels. Matrices
 * are compared after Round.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

public unsafe class NavigationTests
{
    /// <summary>
    /// Each event goes to the first panel with a click count of 1.
    /// </summary>
    private static void Mouse(Form1 form, string handler, MouseButtons button, int x, int y, int delta = 0) =>
        Ui.Call(form, handler, Viewer.Panel(form), new MouseEventArgs(button, 1, x, y, delta));

    // Mono sends the wheel to the control that has the focus, which the view takes when the pointer enters it,
    // or moves in it (Mono raises no MouseEnter when a dialog closes over the view)
    private static void Wheel(Form1 form, int delta, bool enter = true)
    {
        if (enter)
            Ui.Call(Viewer.Panel(form), "OnMouseEnter", EventArgs.Empty);
        else
            Ui.Call(Viewer.Panel(form), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 300, 200, 0));
        // The message goes to whichever control holds focus after the enter or move, so a control
        // that kept the focus receives the wheel instead of the panel.
        var focused = Focused(form);
        // 0x020A is WM_MOUSEWHEEL; the delta sits in the high word of wParam, so one notch of 120
        // is sent as 120 << 16.
        Ui.Call(focused, "WndProc", Message.Create(focused.Handle, 0x020A, (IntPtr)(delta << 16), IntPtr.Zero));
    }

    /// <summary>
    /// Depth-first search of the control tree; it returns null when nothing at or below the control
    /// has focus.
    /// </summary>
    private static Control Focused(Control control) =>
        control.Focused ? control : control.Controls.Cast<Control>().Select(Focused).FirstOrDefault(c => c != null);

    private static void Key(Form1 form, Keys key) => Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(key));

    [Fact]
    public void DraggingTurnsAndMovesTheCameraAndTheWheelZooms()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("drag")));
            var camera = Viewer.Panel(form).camera;
            // The clone keeps the old values even if the camera writes into the same array, so the
            // later NotEqual compares real before and after states.
            var rotation = (double[])camera.rotMatrix.Clone();
            var before = Viewer.Image(Viewer.Panel(form));
            // A left drag of 100 pixels to the right must turn the camera and change more than 100
            // pixels of the image.
            Mouse(form, "pcvPanel_MouseDown", MouseButtons.Left, 300, 200);
            Mouse(form, "pcvPanel_MouseMove", MouseButtons.Left, 400, 200);
            Mouse(form, "pcvPanel_MouseUp", MouseButtons.Left, 400, 200);
            Assert.NotEqual(rotation, camera.rotMatrix);
            Assert.True(Viewer.Changed(Viewer.Panel(form), before) > 100);

            var position = (double[])camera.camPos.Clone();
            // A right drag of 100 pixels down must move the camera, and the release must clear
            // rightButtonPressed.
            Mouse(form, "pcvPanel_MouseDown", MouseButtons.Right, 300, 200);
            Mouse(form, "pcvPanel_MouseMove", MouseButtons.Right, 300, 300);
            Mouse(form, "pcvPanel_MouseUp", MouseButtons.Right, 300, 300);
            Assert.NotEqual(position, camera.camPos);
            Assert.False(Ui.Field<bool>(form, "rightButtonPressed"));

            position = (double[])camera.camPos.Clone();
            // One notch forward lowers the camera, so z must drop.
            Wheel(form, 120);
            Assert.True(camera.camPos[2] < position[2]);
            // W moves the wheel to mode 1; the wheel input that follows then changes
            // elevationHighlight instead of the camera.
            Key(form, Keys.W);
            Assert.Equal(1, Ui.Field<int>(form, "wheelOperationMode"));
            Wheel(form, 240);
            var highlight = Viewer.Panel(form).rp.view->elevationHighlight;
            // The combo box takes the focus first, so only the mouse move can bring it back to the
            // panel; one notch must then raise elevationHighlight by 0.5.
            Ui.Field<ComboBox>(form, "comboBoxOrientation").Focus();
            Wheel(form, 120, enter: false);
            Assert.Equal(highlight + 0.5f, Viewer.Panel(form).rp.view->elevationHighlight, 3);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void KeysCallTheItemsTheMenusName()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Show();
            var split = Ui.Field<SplitContainer>(form, "splitContainer1");
            // Shift+Escape collapses the second split panel and the kView item restores it; R
            // checks the record item, and W pressed twice reaches wheel mode 2.
            Key(form, Keys.Escape | Keys.Shift);
            Assert.True(split.Panel2Collapsed);
            Ui.Click(form, "kViewToolStripMenuItem");
            Assert.False(split.Panel2Collapsed);
            Key(form, Keys.R);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "recordViewToolStripMenuItem").Checked);
            Key(form, Keys.W);
            Key(form, Keys.W);
            Assert.Equal(2, Ui.Field<int>(form, "wheelOperationMode"));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void OrientationsAndViewLock()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("orient")));
            var orientation = Ui.Field<ComboBox>(form, "comboBoxOrientation");
            var camera = Viewer.Panel(form).camera;
            orientation.SelectedIndex = 2;
            // Each orientation index sets a fixed axis-aligned matrix; index 1 equals identity
            // turned by turn(0, 90, 0, true), as the view-lock check below shows.
            Assert.Equal(new double[] { 1, 0, 0, 0, 0, 1, 0, -1, 0 }, Round(camera.rotMatrix));
            orientation.SelectedIndex = 3;
            Assert.Equal(new double[] { 0, 1, 0, 0, 0, 1, 1, 0, 0 }, Round(camera.rotMatrix));
            orientation.SelectedIndex = 5;
            Assert.Equal(new double[] { 0, -1, 0, 0, 0, 1, -1, 0, 0 }, Round(camera.rotMatrix));
            orientation.SelectedIndex = 1;
            Assert.Equal(new double[] { 0, -1, 0, 1, 0, 0, 0, 0, 1 }, Round(camera.rotMatrix));
            orientation.SelectedIndex = 0;
            Assert.Equal(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, Round(camera.rotMatrix));

            // Attach Camera to Points: the camera keeps two metres above the points below the view's centre
            orientation.SelectedIndex = 2;
            Ui.Field<Button>(form, "buttonFit").PerformClick();
            Key(form, Keys.A | Keys.Shift);
            // 12 is the blocks' z 10 plus the two metres, so the points found under the view
            // centre are at z 10.
            Assert.Equal(12, camera.camPos[2], 3);
            // A second Shift+A turns the lock off again.
            Key(form, Keys.A | Keys.Shift);
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "lockElevationToPointsToolStripMenuItem").Checked);

            Ui.Field<RadioButton>(form, "radioButtonViewLockOn").Checked = true;
            var other = Viewer.Panel(form, 2).camera;
            // Panel 2's camera is still identity when the lock is turned on; a turn of the form's
            // camera field then reaches it, and after unlocking a further turn leaves it
            // unchanged.
            Assert.Equal(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, Round(other.rotMatrix));
            var camera2 = Ui.Field<LockableCamera>(form, "camera");
            camera2.turn(0, 90, 0, true);
            Assert.Equal(new double[] { 0, -1, 0, 1, 0, 0, 0, 0, 1 }, Round(other.rotMatrix));
            Ui.Field<RadioButton>(form, "radioButtonViewLockOff").Checked = true;
            camera2.turn(0, 90, 0, true);
            Assert.Equal(new double[] { 0, -1, 0, 1, 0, 0, 0, 0, 1 }, Round(other.rotMatrix));
            Viewer.Close(form);
        });
    }

    /// <summary>
    /// Rounds to six places; adding 0.0 turns a negative zero into a positive zero.
    /// </summary>
    private static double[] Round(double[] m) => Array.ConvertAll(m, v => Math.Round(v, 6) + 0.0);

    [Fact]
    public void ClipsHidePointsAndResetShowsAll()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("clip")));
            var panel = Viewer.Panel(form);
            var all = Viewer.Pixels(panel);
            // World points on the west block at z 10 and on the east block at z 20, converted to
            // screen pixels for the pointer.
            var west = Viewer.Screen(panel, 1010, 2010, 10);
            var east = Viewer.Screen(panel, 1030, 2010, 20);
            Mouse(form, "pcvPanel_MouseMove", MouseButtons.None, west.x, west.y);
            // Shift+C with the pointer on the west block sets the front clip: no exact white
            // pixels may remain, yet over a third of the lit count stays.
            Key(form, Keys.C | Keys.Shift);
            Assert.Equal(0, Viewer.Pixels(panel, 0xFFFFFF, 0xFFFFFF));
            Assert.True(Viewer.Pixels(panel) > all / 3);
            Assert.StartsWith("Clip front", Ui.Field<Label>(form, "labelClip").Text);
            Ui.Click(form, "resetClipToolStripMenuItem");
            Assert.Equal(all, Viewer.Pixels(panel));
            Mouse(form, "pcvPanel_MouseMove", MouseButtons.None, east.x, east.y);
            // A back clip at the east block leaves only exact white pixels; Escape then clears
            // both clips and the label text.
            Ui.Click(form, "setBackClipToolStripMenuItem");
            Assert.Equal(Viewer.Pixels(panel), Viewer.Pixels(panel, 0xFFFFFF, 0xFFFFFF));
            Key(form, Keys.Escape);
            Assert.Equal(all, Viewer.Pixels(panel));
            Assert.Equal("Clip", Ui.Field<Label>(form, "labelClip").Text);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void SavedPositionComesBack()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("position")));
            var camera = Viewer.Panel(form).camera;
            var position = (double[])camera.camPos.Clone();
            var rotation = (double[])camera.rotMatrix.Clone();
            // Restore must give back both arrays exactly after an arbitrary turn and move.
            Ui.Click(form, "saveToolStripMenuItem");
            camera.turn(20, 30, 0, false);
            camera.move(5, 5, 5);
            Ui.Click(form, "restoreToolStripMenuItem");
            Assert.Equal(position, camera.camPos);
            Assert.Equal(rotation, camera.rotMatrix);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void CrossSectionLooksAcrossTheTwoPoints()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("section")));
            var panel = Viewer.Panel(form);
            Ui.Click(form, "defineCrossSectionToolStripMenuItem");
            var project = panel.rp.view;
            // two points of the west block, along x
            var a = Viewer.Screen(panel, 1005, 2010, 10);
            var b = Viewer.Screen(panel, 1015, 2010, 10);
            form.digitize(a.x, a.y);
            // Two digitized points along x give the same matrix as orientation 2, a slab with 0 <
            // frontClip < backClip, an emptied digitized list, and a pixel count between 1 and
            // 205.
            form.digitize(b.x, b.y);
            Assert.Equal(new double[] { 1, 0, 0, 0, 0, 1, 0, -1, 0 }, Round(panel.camera.rotMatrix));
            Assert.True(project->frontClip > 0 && project->backClip > project->frontClip);
            Assert.Empty(Ui.Field<AfterDraw>(form, "afterDraw").digiPoints);
            Assert.InRange(Viewer.Pixels(panel), 1, 41 * 5);

            // the mapping section turns to the vertical plane its points fit: here the same, across x
            Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Escape));
            // Escape must first reset the front clip to 0, so the mapping section's clip check
            // below starts from zero.
            Assert.Equal(0, project->frontClip);
            Ui.Click(form, "defineMappingCrossSectionToolStripMenuItem");
            a = Viewer.Screen(panel, 1005, 2010, 10);
            b = Viewer.Screen(panel, 1015, 2010, 10);
            form.digitize(a.x, a.y);
            form.digitize(b.x, b.y);
            Assert.Equal(new double[] { 1, 0, 0, 0, 0, 1, 0, -1, 0 }, Round(panel.camera.rotMatrix));
            Assert.True(project->frontClip > 0);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void SpaceMouseEventsMoveTheCamera()
    {
        var events = Path.Combine(Ui.Dir("spacemouse"), "events.txt");
        File.WriteAllText(events, "0 0 0 0 0 0\n100 0 0 0 0 0\n");
        // The environment variable names the events file while the test runs; finally clears it,
        // so tests that run later do not see it.
        Environment.SetEnvironmentVariable("TERRASTEREO_SPACEMOUSE", events);
        try
        {
            Ui.Run(() =>
            {
                var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("space")));
                // The start position is taken after 500 ms of pumping, so only the appended line
                // is expected to move the camera.
                Ui.Pump(500);
                var camera = Viewer.Panel(form).camera;
                var position = (double[])camera.camPos.Clone();
                // A value of -50 in the third column must lower the camera's z within 3 s.
                File.AppendAllText(events, "0 0 -50 0 0 0\n");
                Assert.True(Ui.PumpUntil(() => camera.camPos[2] < position[2], 3000));
                Viewer.Close(form);
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable("TERRASTEREO_SPACEMOUSE", null);
        }
    }
}
