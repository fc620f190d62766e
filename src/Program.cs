/*
 * Starts the Windows Forms program and runs Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace Gui;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new Form1());
    }
}
