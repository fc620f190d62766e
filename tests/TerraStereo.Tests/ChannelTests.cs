/*
 * Opens the two-block project in the viewer, switches colour channels and display settings through
 * the form's menu items and controls, and checks each result with Viewer.Pixels counts taken on
 * the rendered panel. Each test uses its own project folder and closes the form at the end. Every
 * channel switch goes through Channel, so each check follows a Viewer.WaitIdle call.
 */
using System.Linq;
using System.Windows.Forms;
using gui;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

// The two-block project: west block red, class 2, intensity 500, z 10; east block blue, class 6,
// intensity 3000, z 20.
public unsafe class ChannelTests
{
    /// <summary>
    /// Averages the red byte, bits 16–23 of each packed pixel, so a pure 0xFF0000 pixel adds 255
    /// and a pure blue one adds 0.
    /// </summary>
    private static double Red(uint[] image) => image.Average(c => (double)((c >> 16) & 255));

    /// <summary>
    /// Clicks the named menu item and then waits with Viewer.WaitIdle, so the assertions that
    /// follow come after that wait.
    /// </summary>
    private static void Channel(Form1 form, string item)
    {
        Ui.Click(form, item);
        Viewer.WaitIdle(form);
    }

    [Fact]
    public void ChannelsColourThePointsFromTheirData()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("channels")));
            var panel = Viewer.Panel(form);
            // The count taken before any channel is chosen; both blocks hold 41 × 41 points, so a
            // quarter of it is the bar each block's colour must clear.
            var all = Viewer.Pixels(panel);
            Channel(form, "rGBToolStripMenuItem");
            Assert.True(Viewer.Pixels(panel, 0xFF0000, 0xFFFFFF) > all / 4);
            Assert.True(Viewer.Pixels(panel, 0x0000FF, 0xFFFFFF) > all / 4);
            // The second panel must show the blue block as well, not only the first.
            Assert.True(Viewer.Pixels(Viewer.Panel(form, 2), 0x0000FF, 0xFFFFFF) > 0);

            Channel(form, "intensityRawToolStripMenuItem");
            // Intensity replaces the stored colours, so no pure red may remain, while exact white
            // must cover over a quarter.
            Assert.Equal(0, Viewer.Pixels(panel, 0xFF0000, 0xFFFFFF));
            Assert.True(Viewer.Pixels(panel, 0xFFFFFF, 0xFFFFFF) > all / 4);

            Channel(form, "classificationToolStripMenuItem");
            // The mask 0xC0C0C0 keeps only the top two bits of each channel, so a pixel counts
            // when its red is at least 0xC0 and its green and blue are below 0x40.
            Assert.True(Viewer.Pixels(panel, 0xC00000, 0xC0C0C0) > all / 4);

            Channel(form, "elevationToolStripMenuItem");
            // The mask 0xF000F0 ignores green and the low nibble of red and blue, so near-red and
            // near-blue shades both count towards high and low.
            var high = Viewer.Pixels(panel, 0xFF0000, 0xF000F0);
            var low = Viewer.Pixels(panel, 0x0000FF, 0xF000F0);
            Assert.True(high > all / 4 && low > all / 4);
            // a wider range: the high block is no longer at its top
            Ui.Field<TextBox>(form, "textBoxEndElevation").Text = "100";
            // Typing 100 moves the end track bar to 1000, ten steps per unit on this scale, and
            // the near-red count must fall below a tenth of high.
            Assert.Equal(1000, Ui.Field<TrackBar>(form, "trackBarElevationEnd").Value);
            Assert.True(Viewer.Pixels(panel, 0xFF0000, 0xF000F0) < high / 10);
            // Text that is not a number leaves the track bar at its last value.
            Ui.Field<TextBox>(form, "textBoxEndElevation").Text = "high";
            Assert.Equal(1000, Ui.Field<TrackBar>(form, "trackBarElevationEnd").Value);
            Viewer.Close(form);
        });
    }

    [Fact]
    public void HiddenClassesVanishAndTreeOnlyKeepsVegetation()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("mask")));
            var panel = Viewer.Panel(form);
            Channel(form, "rGBToolStripMenuItem");
            var blue = Viewer.Pixels(panel, 0x0000FF, 0xFFFFFF);
            // The callback is registered before the menu click that opens the dialog; it unticks
            // class 6, the east block's class, and accepts.
            Ui.Answer<ClassificationMask>(dialog =>
            {
                dialog.checkedListBoxClasses.SetItemChecked(6, false);
                dialog.AcceptButton.PerformClick();
            });
            Channel(form, "toolStripMenuItemClassificationMask");
            // blue is checked to be nonzero before masking, so the zero count afterwards shows the
            // masking worked rather than an empty view.
            Assert.True(blue > 0);
            Assert.Equal(0, Viewer.Pixels(panel, 0x0000FF, 0xFFFFFF));
            Assert.True(Viewer.Pixels(panel, 0xFF0000, 0xFFFFFF) > 0);

            // Classes 2 and 6 are ground and building in LAS, so tree-only leaves the view empty;
            // a second click turns it off, and the class mask still hides the blue block.
            Channel(form, "treeOnlyToolStripMenuItem");
            Assert.Equal(0, Viewer.Pixels(panel));
            Channel(form, "treeOnlyToolStripMenuItem");
            Assert.True(Viewer.Pixels(panel, 0xFF0000, 0xFFFFFF) > 0);
            Assert.Equal(0, Viewer.Pixels(panel, 0x0000FF, 0xFFFFFF));
            Viewer.Close(form);
        });
    }

    [Fact]
    public void DisplayParametersChangeTheImage()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("display")));
            var panel = Viewer.Panel(form);
            var points = Viewer.Pixels(panel);
            // Setting Value raises no Scroll event, so the Scroll handler is called by hand to
            // apply the new size.
            Ui.Field<TrackBar>(form, "trackBarPointSize").Value = 300000;
            Ui.Call(form, "trackBarPointSize_Scroll", form, System.EventArgs.Empty);
            // A much larger point size must more than triple the lit pixel count.
            Assert.True(Viewer.Pixels(panel) > points * 3);

            var before = Viewer.Image(panel);
            // Turning the camera off must zero the view's perspective field and change more pixels
            // than were lit at the start.
            Ui.Field<RadioButton>(form, "radioButtonCameraOff").Checked = true;
            Assert.Equal(0, panel.rp.view->perspective);
            Assert.True(Viewer.Changed(panel, before) > points, "camera");

            Channel(form, "intensityRawToolStripMenuItem");
            before = Viewer.Image(panel);
            // The strong contrast is checked under the intensity channel, where it must also
            // change more pixels than were lit.
            Ui.Field<RadioButton>(form, "radioButtonContrastStrong").Checked = true;
            Assert.True(Viewer.Changed(panel, before) > points, "contrast");
            Viewer.Close(form);
        });
    }

    [Fact]
    public void CreatedChannelIsReportedAndHiresRenderSmoothsTheView()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Open(Las.TwoBlockProject(Ui.Dir("create")));
            ulong channels;
            Module1.pcvGetAvailableChannels(&channels);
            // Bit 16 of the channel mask must be clear before the surface channel is created and
            // set after the menu item runs.
            Assert.Equal(0ul, channels & (1ul << 16));
            Channel(form, "surfaceChannelToolStripMenuItem");
            Module1.pcvGetAvailableChannels(&channels);
            Assert.NotEqual(0ul, channels & (1ul << 16));

            Channel(form, "rGBToolStripMenuItem");
            var panel = Viewer.Panel(form);
            // averaged down from a render five times larger: as bright as the view, spread in softer shades
            var before = Viewer.Image(panel);
            var lit = Viewer.Pixels(panel);
            // Key D4 triggers the high-resolution render; mean red must stay within 0.8 to 1.25 of
            // the plain view, while the lit pixel count must grow.
            Ui.Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.D4));
            Assert.InRange(Red(Viewer.Image(panel)) / Red(before), 0.8, 1.25);
            Assert.True(Viewer.Pixels(panel) > lit);
            Viewer.Close(form);
        });
    }
}
