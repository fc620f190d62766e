/*
 * Exercises the snapshot, recording and hires snapshot menu commands. Open loads a project and
 * points the record folder at a fresh temp directory through the settings dialog. The tests then
 * click menu items and check which PNG files appear and what pixels they hold. Open must come
 * first in each test, because it queues the dialog answer before the Settings click that shows it.
 * Saved waits for the files and then for both display threads to go idle, so reads and counts see
 * the finished set. Read turns a file into RGB ints that are compared with the panel's image
 * buffer or the engine's own rendering.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

// Snapshots, recording and hires snapshots go to the record folder that Settings names.
public unsafe class SnapshotTests
{
    private static Form1 Open(out string dir)
    {
        var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("snap")));
        // The path is copied into a local because C# does not let a lambda capture an out
        // parameter.
        var record = dir = Ui.Dir("record");
        // The answer is queued before the click, since the settings dialog shows modally on that
        // click and is answered from a timer tick inside its loop.
        Ui.Answer<Settings1>(dialog =>
        {
            dialog.textBoxRecordDir.Text = record;
            dialog.AcceptButton.PerformClick();
        });
        Ui.Click(form, "settingsToolStripMenuItem");
        return form;
    }

    // the images in the folder once the display threads have saved them, by name
    private static string[] Saved(Form1 form, string dir, int count)
    {
        // With count 0 the condition holds at once, so the call only waits for the threads and
        // lists what is there. If fewer files arrive within 5 seconds it returns anyway, and the
        // caller's assertion fails on the list.
        Ui.PumpUntil(() => Directory.GetFiles(dir, "*.png").Length >= count, 5000);
        Ui.Field<ThreadOpenGL>(form, "oglThread").waitIdle();
        Ui.Field<ThreadOpenGL>(form, "oglThread2").waitIdle();
        // Sorting puts zero-padded numbered frames such as view1_00000 and view1_00001 in order.
        return Directory.GetFiles(dir, "*.png").Select(Path.GetFileName).OrderBy(name => name).ToArray();
    }

    // an image file's pixels as 0xRRGGBB, top row first
    private static int[] Read(string path, out Size size)
    {
        using var bitmap = new Bitmap(path);
        size = bitmap.Size;
        var pixels = new int[size.Width * size.Height];
        // Locking as 32bpp ARGB gives one int per pixel whatever the file's format. Rows are
        // copied one at a time by Stride so each row starts in the right place.
        var data = bitmap.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        for (var j = 0; j < size.Height; j++)
            Marshal.Copy(data.Scan0 + j * data.Stride, pixels, j * size.Width, size.Width);
        bitmap.UnlockBits(data);
        // Masking drops alpha, so an opaque red 0xFFFF0000 becomes 0xFF0000 and compares equal to
        // a buffer value whatever its top byte.
        return pixels.Select(c => c & 0xFFFFFF).ToArray();
    }

    /// <summary>
    /// Invokes the panel's handler by reflection with a left-button event at y 200, so only x
    /// varies between calls.
    /// </summary>
    private static void Mouse(Form1 form, string handler, int x) =>
        Ui.Call(form, handler, Viewer.Panel(form), new MouseEventArgs(MouseButtons.Left, 1, x, 200, 0));

    // turns the view with the left button, one render every 20 pixels
    private static void Drag(Form1 form, int from, int to)
    {
        Mouse(form, "pcvPanel_MouseDown", from);
        // From 300 to 360 this sends moves at 320, 340 and 360, then the release at 360. A range
        // shorter than 20 sends no moves.
        for (var x = from + 20; x <= to; x += 20)
            Mouse(form, "pcvPanel_MouseMove", x);
        Mouse(form, "pcvPanel_MouseUp", to);
    }

    [Fact]
    public void SnapshotSavesTheViewAsItShows()
    {
        Ui.Run(() =>
        {
            var form = Open(out var dir);
            Ui.Click(form, "rGBToolStripMenuItem");
            Viewer.WaitIdle(form);
            // Turning the view makes the snapshot show a changed image rather than the first
            // render.
            Drag(form, 300, 360);
            Ui.Click(form, "takeASnapshotToolStripMenuItem");
            // The first snapshot in a new record folder gets number 00000 and the view1_ prefix.
            Assert.Equal(new[] { "view1_00000.png" }, Saved(form, dir, 1));
            var pixels = Read(Path.Combine(dir, "view1_00000.png"), out var size);
            var view = Viewer.Panel(form).rp.view;
            // The file's size must equal the view's iSize by jSize.
            Assert.Equal(new Size(view->iSize, view->jSize), size);
            var image = Viewer.Image(Viewer.Panel(form));
            Assert.True(Viewer.Pixels(Viewer.Panel(form)) > 1000);
            // the same pixels, row for row, but the cursor's few
            Assert.InRange(pixels.Where((c, i) => c != (image[i] & 0xFFFFFF)).Count(), 0, 100);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void StereoModeFromSettingsShowsAtTheNextRender()
    {
        Ui.Run(() =>
        {
            var form = Open(out var dir);
            // Auto stereo is set on the field directly, and then the dialog picks entry 2 of the
            // stereo mode list, the cyan/red mode checked below.
            Ui.Field<RadioButton>(form, "radioButtonStereoAuto").Checked = true;
            Ui.Answer<Settings1>(dialog =>
            {
                dialog.comboBoxStereoMode.SelectedIndex = 2;
                dialog.AcceptButton.PerformClick();
            });
            Ui.Click(form, "settingsToolStripMenuItem");
            Ui.Click(form, "takeASnapshotToolStripMenuItem");
            // Red channels of the left image from the panel buffer and of view->imageRight are
            // taken index for index. The saved file's red is just c >> 16, because Read has
            // already removed alpha.
            var left = Viewer.Image(Viewer.Panel(form)).Select(c => (int)(c >> 16) & 255).ToArray();
            var view = Viewer.Panel(form).rp.view;
            var right = left.Select((c, i) => (int)(view->imageRight[i] >> 16) & 255).ToArray();
            var red = Read(Path.Combine(dir, Saved(form, dir, 1)[0]), out _).Select(c => c >> 16).ToArray();
            // cyan/red: the right eye's image shows in red, where the two eyes' images differ
            Assert.True(left.Where((c, i) => c != right[i]).Count() > 100);
            Assert.InRange(red.Where((c, i) => c != right[i]).Count(), 0, 100);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void RecordingWhileTurningSavesEveryRenderNumbered()
    {
        Ui.Run(() =>
        {
            var form = Open(out var dir);
            // With recording on, each render during the drag saves a frame, so the three moves
            // should give at least three files.
            Ui.Click(form, "recordViewToolStripMenuItem");
            Drag(form, 300, 360);
            var frames = Saved(form, dir, 3).Where(name => name.StartsWith("view1_")).ToArray();
            Assert.True(frames.Length >= 3);
            // Frames must be numbered in order with no gaps: three frames are view1_00000,
            // view1_00001 and view1_00002.
            Assert.Equal(frames.Select((name, i) => $"view1_{i:D5}.png"), frames);
            // The first and last frames differ because the view turned between them.
            Assert.NotEqual(Read(Path.Combine(dir, frames[0]), out _), Read(Path.Combine(dir, frames.Last()), out _));

            // A second click turns recording off. The further drag must add no view1_ files, and
            // count 0 makes Saved only wait and list.
            Ui.Click(form, "recordViewToolStripMenuItem");
            Drag(form, 300, 340);
            Assert.Equal(frames.Length, Saved(form, dir, 0).Count(name => name.StartsWith("view1_")));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void RecordResetStartsAgainAtTheFirstNumber()
    {
        Ui.Run(() =>
        {
            var form = Open(out var dir);
            Ui.Click(form, "takeASnapshotToolStripMenuItem");
            Ui.Click(form, "takeASnapshotToolStripMenuItem");
            // Deleting both files empties the folder, so after the reset the new file is the only
            // name listed.
            foreach (var file in Saved(form, dir, 2))
                File.Delete(Path.Combine(dir, file));
            // After reset the next snapshot reuses 00000, even though two snapshots were numbered
            // before.
            Ui.Click(form, "recordResetToolStripMenuItem");
            Ui.Click(form, "takeASnapshotToolStripMenuItem");
            Assert.Equal(new[] { "view1_00000.png" }, Saved(form, dir, 1));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void HiresSnapshotHasTheSettingsSizeAndShowsThePoints()
    {
        Ui.Run(() =>
        {
            var form = Open(out var dir);
            // The form's settings object supplies the expected width and height from its text
            // boxes.
            var settings = Ui.Field<Settings1>(form, "settings");
            Ui.Click(form, "createAHiresSnapshotiToolStripMenuItem");
            // The file is read straight after the click with no wait, so it must already exist
            // when the click returns.
            var pixels = Read(Path.Combine(dir, "hires_00000.png"), out var size);
            Assert.Equal(new Size(int.Parse(settings.textBoxImageWidth.Text), int.Parse(settings.textBoxImageHeight.Text)), size);
            // More than 2000 non-black pixels show that points were drawn.
            Assert.True(pixels.Count(c => c != 0) > 2000);
            // row for row what the engine renders at that size
            var engine = HighResolutionImage.renderImage(Viewer.Panel(form).rp.view, size.Width, size.Height);
            // The engine's values are masked the same way as Read, so only RGB is compared.
            Assert.Equal(engine.Select(c => c & 0xFFFFFF), pixels);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void SnapshotWhileRecordingAddsNoImage()
    {
        Ui.Run(() =>
        {
            var form = Open(out var dir);
            Ui.Click(form, "recordViewToolStripMenuItem");
            // With recording on, a snapshot must save nothing and must leave recording checked.
            Ui.Click(form, "takeASnapshotToolStripMenuItem");
            Assert.Empty(Saved(form, dir, 0));
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "recordViewToolStripMenuItem").Checked);
            Viewer.Close(form);
        });
    }
}
