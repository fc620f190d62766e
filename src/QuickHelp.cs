/*
 * A fixed read-only window listing the program's keys and mouse actions, one per line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gui;

// The keys and mouse buttons that the visible menus name.
public class QuickHelp : Form
{
    private TextBox textBoxHelp;

    public QuickHelp()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBoxHelp = new TextBox();
        SuspendLayout();
        //
        // textBoxHelp
        //
        textBoxHelp.Dock = DockStyle.Fill;
        textBoxHelp.Multiline = true;
        textBoxHelp.Name = "textBoxHelp";
        textBoxHelp.ReadOnly = true;
        textBoxHelp.ScrollBars = ScrollBars.Both;
        textBoxHelp.TabStop = false;
        textBoxHelp.WordWrap = false;
        textBoxHelp.Text = string.Join(Environment.NewLine, new[]
        {
            "Mouse",
            "<left button> Digitize a point / drag: turn the view",
            "<right button> Drag: move the view sideways",
            "<middle button> Drag: move the view forwards/back",
            "<wheel> Zoom, or move the elevation highlight (see <w>)",
            "",
            "Points",
            "<d> Between last two points (Interpret Point)",
            "<E> Open line string (Close Shape)",
            "<S> Closed line string (Close Shape)",
            "<P> Filled polygon (Close Shape)",
            "",
            "Rendering",
            "<1> Hires still image render #1",
            "<2> Hires still image render #2",
            "<3> Hires still image render #3",
            "<4> Hires still image render #4",
            "",
            "Camera",
            "<r> Record view",
            "<s> Take a snapshot",
            "<i> Create a hires snapshot",
            "<dclick wheel button> Fit view",
            "<esc> Remove clip",
            "<a> Automatic movement",
            "<shift + esc> Toggle single/dual view mode",
            "<shift + A> Attach camera to points",
            "<C> Set front clip (Clip)",
            "<U> Set back clip (Clip)",
            "<Esc> Reset clip (Clip)",
            "",
            "Controls",
            "<w> Mouse wheel operation mode: zoom/move or elevation highlight",
        });
        //
        // QuickHelp
        //
        ClientSize = new Size(460, 560);
        Controls.Add(textBoxHelp);
        Name = "QuickHelp";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Help";
        ResumeLayout(false);
        PerformLayout();
    }
}
