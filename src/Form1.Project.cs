/*
 * Opens TerraScan projects, writes new project files from LAS headers, switches channels and
 * classification masks, follows the engine's background work and redraws both views when a display
 * control changes. The flow of opening spans two methods: openProject records projectPath, sets
 * projectLoading and starts the engine's work. Then every timer1 tick calls checkProgress, which
 * shows progress, reports an error once the work ends and, on the first tick that finds the
 * project loaded, sets the default view of pcvPanel and pcvPanel2. currentChannel and
 * maskBeforeTreeOnly carry the display state between the channel and mask handlers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Gui;

public unsafe partial class Form1
{
    /// <summary>
    /// Asks for a .prj file, and cancelling or an empty name does nothing. reconvert passes through
    /// unchanged, so it decides whether an already converted project is converted again.
    /// </summary>
    private void ConvertTerraScanProject(bool reconvert)
    {
        using var dialog = new OpenFileDialog { Filter = "TerraScan project (*.prj)|*.prj", Title = "Open TerraScan Project" };
        if (dialog.ShowDialog(this) != DialogResult.OK || dialog.FileName == "")
            return;

        openProject(dialog.FileName, reconvert);
    }

    // The engine converts the project when it has not yet (or again when asked), else opens the converted
    // one; timer1 follows the work and shows the project when it is done.
    internal void openProject(string path, bool reconvert)
    {
        // Kept for createChannel and for the title bar that checkProgress sets once the project
        // has loaded.
        projectPath = path;
        // The engine takes a zero-terminated UTF-8 string, and GetBytes adds no terminator, so the
        // "\0" is appended here.
        var sb = Encoding.UTF8.GetBytes(path + "\0");
        fixed (byte* name = sb)
        {
            // Asked first so that both the label and the conversion flag agree: conversion happens
            // when reconvert is set or the project was never converted.
            var converted = Module1.pcvIsProjectConverted((sbyte*)name) != 0;
            startProgressBarTask(0);
            toolStripProgressLabel.Text = converted && !reconvert ? "Opening project" : "Converting project";
            // This must be set before the engine starts, so that checkProgress knows to set the
            // default views when the engine reports the project loaded.
            projectLoading = true;
            // The memory limit box is in megabytes, and << 20 turns it into bytes: 4096 gives
            // 4294967296. Text that is not a number makes Convert.ToInt64 throw before the engine
            // is called. The return value is ignored, because checkProgress picks up the progress
            // and any error.
            _ = Module1.pcvConvertTerraScanProject((sbyte*)name,
                (ulong)Convert.ToInt64(settings.textBoxCPUMemoryLimit.Text) << 20, 0, reconvert || !converted, true);
        }
    }

    private void toolStripMenuItemCreateProjectFromLAS_Click(object sender, EventArgs e)
    {
        using var open = new OpenFileDialog { Filter = "LAS files (*.las)|*.las", Multiselect = true, Title = "LAS Files" };
        // Either dialog being cancelled stops before any file is written.
        if (open.ShowDialog(this) != DialogResult.OK || open.FileNames.Length == 0)
            return;

        using var save = new SaveFileDialog { Filter = "TerraScan project (*.prj)|*.prj", Title = "Save Project" };
        if (save.ShowDialog(this) != DialogResult.OK || save.FileName == "")
            return;

        writeProjectFile(save.FileName, open.FileNames);
        // The fresh project is opened with reconvert set, so an older conversion of a project at
        // the same path is never reused.
        openProject(save.FileName, true);
    }

    // A TerraScan project listing the LAS files as blocks, each with its boundary from the file's header.
    internal static void writeProjectFile(string path, string[] lasFiles)
    {
        var text = new StringBuilder();
        text.AppendLine("[TerraScan project]");
        foreach (var las in lasFiles)
        {
            // The full path keeps the block entry valid whatever the current directory is when the
            // project is read.
            text.AppendLine("Block " + Path.GetFullPath(las));
            // With using var inside the loop body, each LAS file is closed before the next one is
            // opened.
            using var reader = new BinaryReader(File.OpenRead(las));
            // In the LAS public header, Max X, Min X, Max Y and Min Y are consecutive
            // little-endian doubles starting at byte 179, which is the order BinaryReader reads
            // them in.
            reader.BaseStream.Seek(179, SeekOrigin.Begin);
            var maxX = reader.ReadDouble();
            var minX = reader.ReadDouble();
            var maxY = reader.ReadDouble();
            var minY = reader.ReadDouble();
            // The boundary is a closed ring of five corners that starts and ends at the minimum
            // corner. For example, x 100–150 and y 200–260 give (100,200), (150,200), (150,260),
            // (100,260), (100,200), each written with three decimals and a dot whatever the
            // locale.
            foreach (var (x, y) in new[] { (minX, minY), (maxX, minY), (maxX, maxY), (minX, maxY), (minX, minY) })
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, " {0:F3} {1:F3}", x, y));
        }

        // Any existing file at the path is overwritten.
        File.WriteAllText(path, text.ToString());
    }

    private void startProgressBarTask(int task)
    {
        // The Filter Intensity Values menu handler runs before every task. Then the bar goes back
        // to zero; task 0 is labelled "Working" and any other number "Channel n".
        filterIntensityValuesToolStripMenuItem_Click(this, EventArgs.Empty);
        toolStripProgressBar1.Value = 0;
        toolStripProgressLabel.Text = task == 0 ? "Working" : $"Channel {task}";
    }

    // The pair is the channel and its jumbo variant, which the settings choose.
    private void startSetChannel(uint channel, uint jumboChannel)
    {
        currentChannel = settings.checkBoxEnableJumboChannels.Checked ? jumboChannel : channel;
        startProgressBarTask((int)currentChannel);
        // The current classification mask goes with every channel request, so mask changes take
        // effect by calling this again with the same channel.
        _ = Module1.pcvSetProjectChannel(currentChannel, classificationMask.cMask256);
    }

    private void createChannel(uint channel)
    {
        // Nothing happens without a loaded project; the channel is built for the project at
        // projectPath, the one opened last.
        if (!Module1.pcvIsProjectLoaded())
            return;

        startProgressBarTask((int)channel);
        var name = Encoding.UTF8.GetBytes(projectPath + "\0");
        fixed (byte* prj = name)
            _ = Module1.pcvCreateProjectChannel((sbyte*)prj, channel, classificationMask.cMask256);
    }

    private void classificationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Classification is channel 7 whether or not jumbo channels are enabled.
        startSetChannel(7, 7);
    }

    private void toolStripMenuItemClassificationMask_Click(object sender, EventArgs e)
    {
        // Only OK reapplies the mask. Passing currentChannel twice requests the same channel again
        // regardless of the jumbo setting.
        if (classificationMask.ShowDialog(this) != DialogResult.OK)
            return;

        startSetChannel(currentChannel, currentChannel);
    }

    // Tree only: just the vegetation classes 3-5 show; unchecked, the mask before it comes back.
    private void treeOnlyToolStripMenuItem_Click(object sender, EventArgs e)
    {
        treeOnlyToolStripMenuItem.Checked = !treeOnlyToolStripMenuItem.Checked;
        var mask = classificationMask.cMask256;
        if (treeOnlyToolStripMenuItem.Checked)
        {
            // The whole mask struct is copied, so unchecking restores the visibility of all 256
            // classes, not just those outside 3–5.
            maskBeforeTreeOnly = *mask;
            for (var i = 0; i < 256; i++)
                mask->visible[i] = (byte)(i is >= 3 and <= 5 ? 1 : 0);
        }
        else
        {
            *mask = maskBeforeTreeOnly;
        }

        startSetChannel(currentChannel, currentChannel);
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        // The progress check and its message box come first, and the space mouse is polled on the
        // same tick.
        var error = checkProgress();
        if (error != null)
            _ = MessageBox.Show(error, "TerraStereo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        pollSpaceMouse();
    }

    // Follows the engine's work: the bar and its text while it runs; when done the bar goes, a newly
    // loaded project shows from the default view, and the views render again when the engine asks.
    // Returns the engine's error, if any.
    internal string checkProgress()
    {
        string error = null;
        // A status of zero or more means work is still running. It is clamped to 100 to stay
        // within the bar's range, and the method returns before any loading or error handling.
        var status = Module1.pcvCalculateGetProgressStatus();
        if (status >= 0)
        {
            toolStripProgressBar1.Value = Math.Min(100, status);
            // The engine writes a zero-terminated description into the 256-byte stack buffer, and
            // new string(sbyte*) reads up to that zero.
            var text = stackalloc sbyte[256];
            Module1.pcvCalculateGetProgressStatusDescription(text);
            toolStripProgressLabel.Text = new string(text);
            return null;
        }

        // A visible bar marks work that has just ended: hiding it here makes the engine's error be
        // read, and returned, once per finished task.
        if (toolStripProgressBar1.Visible)
        {
            toolStripProgressBar1.Visible = false;
            toolStripProgressLabel.Visible = false;
            var text = stackalloc sbyte[1024];
            if (Module1.pcvGetError(text))
                error = new string(text);
        }

        if (projectLoading && Module1.pcvIsProjectLoaded() && error == null)
        {
            foreach (var panel in new[] { pcvPanel, pcvPanel2 })
            {
                // Order matters here: the view parameters go in first, the engine then sets its
                // default view, and the camera then takes position and rotation from the result,
                // so later camera moves start from that default view.
                setViewParameters(panel.rp.view);
                Module1.pcvSetDefaultView(panel.rp.view);
                panel.camera.viewUpdate(panel.rp.view);
            }

            Text = "TerraStereo - " + projectPath;
        }

        // projectLoading stays true only while there is no error and the project is not yet
        // loaded. A successful load therefore sets the default views once, and a failed one stops
        // waiting.
        projectLoading &= error == null && !Module1.pcvIsProjectLoaded();
        // Both views are redrawn only when the engine asks for it, not on every tick.
        if (Module1.pcvUpdateRequested() != 0)
            updateAllViews();
        return error;
    }

    private void fitViewdclickWheelButtonToolStripMenuItem_Click(object sender, EventArgs e)
    {
        fitView();
    }

    /// <summary>
    /// These controls only redraw both views.
    /// </summary>
    private void trackBarPointSize_Scroll(object sender, EventArgs e) => updateAllViews();
    private void trackBarPerspective_Scroll(object sender, EventArgs e) => updateAllViews();

    // a radio button of the Display tab: the views follow the one that is checked
    private void updateWhenChecked(RadioButton button)
    {
        // CheckedChanged fires both for the button being unchecked and the one being checked, so
        // this test redraws once per switch instead of twice.
        if (button.Checked)
            updateAllViews();
    }

    private void radioButtonRenderingFine_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonRenderingFine);
    private void radioButtonRenderingStandard_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonRenderingStandard);
    private void radioButtonRenderingFast_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonRenderingFast);
    private void radioButtonContrastOff_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonContrastOff);
    private void radioButtonContrastMedium_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonContrastMedium);
    private void radioButtonContrastStrong_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonContrastStrong);
    private void radioButtonCameraOn_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonCameraOn);

    // Parallel projection keeps the size of what is under the view's centre.
    private void radioButtonCameraOff_CheckedChanged(object sender, EventArgs e)
    {
        if (!radioButtonCameraOff.Checked)
            return;

        foreach (var panel in new[] { pcvPanel, pcvPanel2 })
        {
            var target = panel.rp.view;
            // The centre pixel of the view, found by integer halving of its size.
            var centre = new SnapMouse { x = target->iSize / 2, y = target->jSize / 2 };
            var depth = Module1.pcvFindPoint(target, &centre) ? centre.depth : 100f;
            // The depth falls back to 100 when no point is found and never goes below 0.01, so the
            // division cannot be by zero. For example, zoom 1000 at depth 50 gives scale 20.
            target->scale = target->zoom / Math.Max(depth, 0.01f);
        }

        updateAllViews();
    }

    private void radioButtonStereoOff_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonStereoOff);
    private void radioButtonStereoAuto_CheckedChanged(object sender, EventArgs e) => updateWhenChecked(radioButtonStereoAuto);

    private void trackBarDensity_Scroll(object sender, EventArgs e) => updateAllViews();
    private void trackBarGroundGradientContrast_Scroll(object sender, EventArgs e) => updateAllViews();
    private void trackBarGroundLevel_Scroll(object sender, EventArgs e) => updateAllViews();
    private void trackBarIntensityLowLimit_Scroll(object sender, EventArgs e) => updateAllViews();
    private void trackBarGammaIntensity_Scroll(object sender, EventArgs e) => updateAllViews();
    private void trackBarRgbIntensityRatio_Scroll(object sender, EventArgs e) => updateAllViews();

    // Elevation levels: a bar step is 0.1 m; the bar writes its level into the box, a typed level moves the
    // bar, and the level goes to both views.
    private void trackBarStartElevation_Scroll(object sender, EventArgs e)
    {
        // One bar step is 0.1 m, so a bar value of 125 writes "12.5". Setting the text fires
        // TextChanged, which runs setElevation and redraws the views.
        textBoxStartElevation.Text = (trackBarStartElevation.Value / 10.0).ToString(CultureInfo.InvariantCulture);
    }

    private void trackBarElevationEnd_Scroll(object sender, EventArgs e)
    {
        textBoxEndElevation.Text = (trackBarElevationEnd.Value / 10.0).ToString(CultureInfo.InvariantCulture);
    }

    private void textBoxStartElevation_TextChanged(object sender, EventArgs e)
    {
        setElevation(textBoxStartElevation, trackBarStartElevation, true);
    }

    private void textBoxEndElevation_TextChanged(object sender, EventArgs e)
    {
        setElevation(textBoxEndElevation, trackBarElevationEnd, false);
    }

    private void setElevation(TextBox box, TrackBar bar, bool start)
    {
        // Nothing happens while pcvPanel is still null, or when the text does not parse, such as a
        // half-typed "-"; the bar and views then keep their old level.
        if (pcvPanel == null || !double.TryParse(box.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var level))
            return;

        // The level ×10 is rounded and clamped to the bar's range: 12.34 moves the bar to 123. A
        // level beyond the range pins the bar at its end, but the views still get the typed level.
        bar.Value = (int)Math.Max(bar.Minimum, Math.Min(bar.Maximum, Math.Round(level * 10)));
        foreach (var panel in new[] { pcvPanel, pcvPanel2 })
            if (start)
                panel.rp.view->startElevation = (float)level;
            else
                panel.rp.view->endElevation = (float)level;
        updateAllViews();
    }

    private void recordViewToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Only the check mark is toggled here.
        recordViewToolStripMenuItem.Checked = !recordViewToolStripMenuItem.Checked;
    }

    // hidden items, kept so the designer's wiring builds
    private void trackBarStereoDepth_Scroll(object sender, EventArgs e)
    {
    }

    private void trackBarDetailBrightness_Scroll(object sender, EventArgs e)
    {
    }

    private void trackBarDetailContrast_Scroll(object sender, EventArgs e)
    {
    }

    private void normalToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void dimmedToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void blackToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void transparentToolStripMenuItem1_Click(object sender, EventArgs e)
    {
    }

    private void importTexturedModelToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void importSurfaceModelToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void importRawTetrahedrawModelToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void importTetraHedraModelToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void convertRawModelToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void enableProgilingToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void getTrianglesToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }
}
