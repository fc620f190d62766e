/*
 * Shows a read-only text window describing the loaded project, built once at construction. It asks
 * the engine whether a project is loaded, then fetches name, counts, size and extent through
 * pointers to locals, then density and volume, and joins them one per line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gui;

// What the engine says about the loaded project.
public class ProjectInfo : Form
{
    public TextBox textBoxInfo;

    public ProjectInfo()
    {
        InitializeComponent();
        textBoxInfo.Text = projectText();
    }

    private void InitializeComponent()
    {
        textBoxInfo = new TextBox();
        SuspendLayout();
        //
        // textBoxInfo
        //
        textBoxInfo.Dock = DockStyle.Fill;
        textBoxInfo.Multiline = true;
        textBoxInfo.Name = "textBoxInfo";
        textBoxInfo.ReadOnly = true;
        textBoxInfo.ScrollBars = ScrollBars.Both;
        textBoxInfo.TabStop = false;
        textBoxInfo.WordWrap = false;
        //
        // ProjectInfo
        //
        ClientSize = new Size(460, 160);
        Controls.Add(textBoxInfo);
        Name = "ProjectInfo";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Project Info";
        ResumeLayout(false);
        PerformLayout();
    }

    private static unsafe string projectText()
    {
        if (!Module1.pcvIsProjectLoaded()) return "No project loaded.";

        sbyte* name = null;
        long pointCnt = 0;
        long blockCnt = 0;
        long fileBytes = 0;
        var xExtent = 0;
        var yExtent = 0;
        var zExtent = 0;
        // On failure only this message is shown; density and volume are requested only after
        // success.
        if (!Module1.pcvGetProjectInfo(&name, &pointCnt, &blockCnt, &fileBytes, &xExtent, &yExtent, &zExtent))
            return "Project information is not available.";

        var density = Module1.pcvGetPointDensityStatistics(0);
        var volume = Module1.pcvGetVolume(0);
        return string.Join(Environment.NewLine, new[]
        {
            $"Project: {(name != null ? new string(name) : "")}",
            $"Points: {pointCnt}",
            $"Blocks: {blockCnt}",
            $"Converted size: {fileBytes} bytes",
            $"Extent: {xExtent} x {yExtent} x {zExtent} m",
            $"Density: {density:0.00} points/m2",
            $"Volume: {volume:0} m3",
        });
    }
}
