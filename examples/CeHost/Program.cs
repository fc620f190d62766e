using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Gui;

// A stand-in for the host: MicroStation CONNECT Edition shows TerraStereo's UstnViewer window and
// answers its calls. This example does that part and no more: it hands the window its settings and
// folders, a colour table as a design file's, and hears when the window closes.
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        var dir = AppDomain.CurrentDomain.BaseDirectory;
        var viewer = new UstnViewer
        {
            settings = new Settings1(),
            terraStereoDir = dir,
            terraStereoExePath = Path.Combine(dir, "TerraStereo.exe"),
            StartPosition = FormStartPosition.CenterScreen,
        };
        viewer.guiExit = () => Console.WriteLine("CeHost: the TerraStereo window closed");
        viewer.getColorTable = getColorTable;

        Application.Run(viewer);
    }

    // The active design file's colour table: 256 entries 0x00RRGGBB. A made-up one: eight plain colours,
    // then a gradient from blue to red.
    private static void getColorTable(IntPtr colorTableP)
    {
        var table = new[] { 0xFFFFFF, 0x0000FF, 0x00FF00, 0xFF0000, 0xFFFF00, 0xFF00FF, 0xFF7F00, 0x00FFFF }.Concat(
            Enumerable.Range(0, 248).Select(i => i * 255 / 247 << 16 | (247 - i) * 255 / 247)).ToArray();
        Marshal.Copy(table, 0, colorTableP, table.Length);
    }
}
