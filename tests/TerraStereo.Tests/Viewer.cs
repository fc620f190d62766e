using System.Windows.Forms;
using gui;
using Gui;

namespace TerraStereo.Tests;

// A TerraStereo main window with a project open, as the tests drive it.
public static unsafe class Viewer
{
    public static Form1 Show()
    {
        var form = new Form1();
        form.Show();
        Ui.Pump(300);
        return form;
    }

    public static Form1 Open(string prj)
    {
        var form = Show();
        form.openProject(prj, false);
        WaitIdle(form);
        return form;
    }

    // until the engine's work is done and the window has followed it
    public static void WaitIdle(Form1 form)
    {
        // The engine reports a negative progress status when idle. The extra pump lets the window
        // redraw afterwards.
        Ui.PumpUntil(() => Module1.pcvCalculateGetProgressStatus() < 0 && !Ui.Field<ToolStripProgressBar>(form, "toolStripProgressBar1").Visible);
        Ui.Pump(300);
    }

    /// <summary>
    /// Any n other than 1 selects the second panel.
    /// </summary>
    public static PcvPanel Panel(Form1 form, int n = 1) => Ui.Field<PcvPanel>(form, n == 1 ? "pcvPanel" : "pcvPanel2");

    // how many pixels of the view's image show a point, and how many of those have the colour (0xRRGGBB)
    public static int Pixels(PcvPanel panel, uint color = 0, uint mask = 0)
    {
        var view = panel.rp.view;
        var count = 0;
        for (var i = 0; i < view->iSize * view->jSize; i++)
            if ((view->image[i] & 0xFFFFFF) != 0 && (mask == 0 || (view->image[i] & mask) == (color & mask)))
                count++;
        return count;
    }

    public static uint[] Image(PcvPanel panel)
    {
        // The image is copied because the panel redraws into the same buffer.
        var view = panel.rp.view;
        var image = new uint[view->iSize * view->jSize];
        for (var i = 0; i < image.Length; i++)
            image[i] = view->image[i];
        return image;
    }

    // how many pixels differ from an earlier image
    public static int Changed(PcvPanel panel, uint[] before)
    {
        var count = 0;
        // The earlier image must come from this panel at the same size, or the index runs past the
        // buffer.
        for (var i = 0; i < before.Length; i++)
            if (panel.rp.view->image[i] != before[i])
                count++;
        return count;
    }

    // how many columns of the view's image show points
    public static int Width(PcvPanel panel)
    {
        var view = panel.rp.view;
        int min = view->iSize, max = -1;
        // Pixels are stored row by row, at j * iSize + i.
        for (var j = 0; j < view->jSize; j++)
        for (var i = 0; i < view->iSize; i++)
            if ((view->image[j * view->iSize + i] & 0xFFFFFF) != 0)
            {
                min = System.Math.Min(min, i);
                max = System.Math.Max(max, i);
            }

        // With no lit pixel this gives -iSize, e.g. -200, never 0.
        return max - min + 1;
    }

    // where a project point shows in the view
    public static (int x, int y) Screen(PcvPanel panel, double x, double y, double z)
    {
        var p = new Point3Dd { x = x, y = y, z = z };
        int xl, xr, sy;
        float depth, ppm;
        Module1.pcvCalculateProjection(&xl, &xr, &sy, &depth, &ppm, &p, panel.rp.view);
        // Only xl and sy are returned; xr, depth and ppm are dropped.
        return (xl, sy);
    }

    public static void Close(Form1 form)
    {
        form.Close();
        // The pump lets the window handle its close messages before the next test.
        Ui.Pump(100);
    }
}
