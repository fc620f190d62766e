/*
 * Wires the form's menus, mouse, keyboard and combo-box events to the native Module1 routines, to
 * the per-panel cameras and to the two OpenGL worker threads (oglThread for pcvPanel, oglThread2
 * for pcvPanel2), and ends most actions with a renderPCV call. Shared state centres on
 * setActivePanel, which sets pcvPanelActive, view, snap, oglThreadActive and activeViewId
 * together; many handlers switch to another panel, render, and then switch back. A digitized shape
 * is built in afterDraw, appended to the refDraw array, and sent to both worker threads as buffer
 * requests. On close, both worker threads are told to end and are waited for before native memory
 * is freed.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Gui;

public unsafe partial class Form1 : Form
{
    private void Form1_KeyUp(object sender, KeyEventArgs e)
    {
        // The Shift state is always stored, but a rerender happens only when the Ctrl state
        // actually changed, so releasing an unrelated key does not redraw.
        var rerend = false;
        shiftPressed = e.Shift;
        if (ctrlPressed != e.Control) rerend = true;
        ctrlPressed = e.Control;
        if (rerend) renderPCV(true, false);
    }

    private void pcvPanel_MouseEnter(object sender, EventArgs e)
    {
        // The cursor is hidden only once per entry and only while a project is loaded; the
        // returned value is kept in cursorHidden, which MouseLeave tests for nonzero to show the
        // cursor again.
        if (cursorHidden == 0 && Module1.pcvIsProjectLoaded())
            cursorHidden = Module1.ShowCursor(0);

        // Invokes the automatic-movement click handler when that mode is checked and this panel
        // was not already the active one.
        if (automaticMovementToolStripMenuItem.Checked && pcvPanelActive != pcvPanel)
            automaticMovementToolStripMenuItem_Click(this, new EventArgs());

        mouseOnTop = true;

        // setActivePanel must run before renderPCV so that view, snap and oglThreadActive point at
        // this panel's state.
        setActivePanel(pcvPanel);

        Module1.pcvSetActiveViewId(0);

        renderPCV(true, false);
    }

    private void pcvPanel2_MouseEnter(object sender, EventArgs e)
    {
        // Same cursor handling as the first panel; the automatic-movement handler fires only when
        // pcvPanel2 was not already active.
        if (cursorHidden == 0 && Module1.pcvIsProjectLoaded())
            cursorHidden = Module1.ShowCursor(0);

        if (automaticMovementToolStripMenuItem.Checked && !(pcvPanelActive == pcvPanel2))
            automaticMovementToolStripMenuItem_Click(this, new EventArgs());

        mouseOnTop = true;

        setActivePanel(pcvPanel2);

        Module1.pcvSetActiveViewId(1);

        renderPCV(true, false);
    }

    private void pcvPanel3_MouseEnter(object sender, EventArgs e)
    {
        // Unlike the other two panels, entering this panel neither calls setActivePanel nor
        // touches automatic movement; it only sets the native active view id to 2 and rerenders.
        if (cursorHidden == 0 && Module1.pcvIsProjectLoaded())
            cursorHidden = Module1.ShowCursor(0);

        mouseOnTop = true;

        Module1.pcvSetActiveViewId(2);

        renderPCV(true, false);
    }

    private void pcvPanel_MouseLeave(object sender, EventArgs e)
    {
        // Restores the cursor only if an enter handler hid it.
        if (cursorHidden != 0)
            cursorHidden = Module1.ShowCursor(1);

        // Clearing every button flag stops a drag from resuming when the mouse comes back in
        // without a fresh button press.
        leftButtonPressed = false;
        middleButtonPressed = false;
        rightButtonPressed = false;
        mouseOnTop = false;

        pcvPanelActive.isActive = false;

        renderOpenGL(false);
    }

    private void pcvPanel_Paint(object sender, PaintEventArgs e)
    {
        // Paint may arrive while another panel is active, so the current panel is saved, pcvPanel
        // is drawn as the active one, and the previous panel is restored afterwards.
        var currentPanel = pcvPanelActive;
        setActivePanel(pcvPanel);
        renderOpenGL(false);
        setActivePanel(currentPanel);
    }

    private void pcvPanel2_Paint(object sender, PaintEventArgs e)
    {
        var currentPanel = pcvPanelActive;
        setActivePanel(pcvPanel2);
        renderOpenGL(false);
        setActivePanel(currentPanel);
    }

    private void pcvPanel3_Paint(object sender, PaintEventArgs e)
    {
        // This handler does not switch to a panel before drawing; it renders with whatever panel
        // is active and then reassigns that same panel.
        var currentPanel = pcvPanelActive;
        renderOpenGL(false);
        setActivePanel(currentPanel);
    }

    private void toggeHorizonLock()
    {
        // The menu check mark is the source of truth; lockHorizon is copied from it after the flip
        // so the two never disagree.
        lockHorizonToolStripMenuItem.Checked = !lockHorizonToolStripMenuItem.Checked;
        lockHorizon = lockHorizonToolStripMenuItem.Checked;
    }

    private void lockHorizonToolStripMenuItem_Click(object sender, EventArgs e)
    {
        toggeHorizonLock();
    }

    private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Snapshots the settings dialog's values before showing it, so the values can be compared
        // afterwards to decide whether a restart is needed.
        int oldStereoMode;
        long oldMemSize;
        int oldW;
        int oldH;
        int stereoMode;
        var needsRedraw = false;
        var curSortMorton = settings.checkBoxSortSrc.Checked;
        var curEnableJumbo = settings.checkBoxEnableJumboChannels.Checked;
        var curUseCPU = settings.checkBoxCPU.Checked;
        // SelectedIndex is -1 when nothing is selected, so the stored mode is 0 for no selection,
        // 1 for the first item, 2 for the second, and so on.
        stereoMode = settings.comboBoxStereoMode.SelectedIndex + 1;
        oldStereoMode = stereoMode >= 0 ? stereoMode : 0;
        // Convert.ToInt32 and Convert.ToInt64 throw if the text box does not hold a valid integer.
        oldW = Convert.ToInt32(settings.textBoxImageWidth.Text);
        oldH = Convert.ToInt32(settings.textBoxImageHeight.Text);
        oldMemSize = Convert.ToInt64(settings.textBoxGPUMemoryAllocation.Text);
        _ = settings.ShowDialog(this);
        stereoMode = settings.comboBoxStereoMode.SelectedIndex + 1;
        var curStereoMode = stereoMode >= 0 ? stereoMode : 0;
        if (curSortMorton != settings.checkBoxSortSrc.Checked) needsRedraw = true;
        if (curEnableJumbo != settings.checkBoxEnableJumboChannels.Checked) needsRedraw = true;
        if (curUseCPU != settings.checkBoxCPU.Checked) needsRedraw = true;
        if (oldStereoMode != curStereoMode)
        {
            // A change into or out of mode 2 forces a restart; any other mode change only updates
            // swapLR, which is true just for mode 3 and is copied to both worker threads.
            if (oldStereoMode == 2 || curStereoMode == 2) needsRedraw = true;
            swapLR = curStereoMode == 3;
            oglThread.swapLR = oglThread2.swapLR = swapLR;
        }

        // Only an increase in image width or height forces a restart; shrinking either value does
        // not.
        if (Convert.ToInt32(settings.textBoxImageWidth.Text) > oldW) needsRedraw = true;
        if (Convert.ToInt32(settings.textBoxImageHeight.Text) > oldH) needsRedraw = true;

        // A changed GPU memory figure or any flagged change closes the form after the notice;
        // otherwise the settings that can change at runtime are applied in place.
        if (Convert.ToInt64(settings.textBoxGPUMemoryAllocation.Text) != oldMemSize || needsRedraw)
        {
            _ = MessageBox.Show("Changes to settings require a restart.\nPlease restart the program\n", "",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }
        else
        {
            // The CPU limit text is read as a signed 64-bit value and then cast to ulong, so a
            // negative entry becomes a very large unsigned limit.
            Module1.pcvSetCpuMemoryUsageLimit((ulong)Convert.ToInt64(settings.textBoxCPUMemoryLimit.Text));
            // The record directory is pushed to both panels and to the high-resolution image
            // writer so they all save to the same place.
            pcvPanel.setRecordDir(settings.textBoxRecordDir.Text);
            pcvPanel2.setRecordDir(settings.textBoxRecordDir.Text);
            highResImage.setRecordDir(settings.textBoxRecordDir.Text);
        }
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var about = new About();
        // The dialog icon is taken from the executable at terraStereoExePath.
        about.Icon = Icon.ExtractAssociatedIcon(terraStereoExePath);
        _ = about.ShowDialog(this);
    }

    private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        // Shown modelessly, so the help window can stay open while the main form is in use.
        var quickHelp = new QuickHelp();
        quickHelp.Icon = Icon.ExtractAssociatedIcon(terraStereoExePath);
        quickHelp.Show();
    }

    private void Form1_Shown(object sender, EventArgs e)
    {
        // Runs the resize layout once the form is first shown, so the panels are sized to the
        // final window.
        panelView_Resize(sender, e);
    }

    private void toolStripProgressBar1_Click(object sender, EventArgs e)
    {
        // Clicking the progress bar asks the native side to interrupt the running calculation.
        _ = Module1.pcvCalculateInterrupt();
    }

    private void filterIntensityValuesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        toolStripProgressLabel.Visible = true;
        // Sizes the progress bar to fill the status strip, leaving 20 pixels plus the label's
        // width; for example, an 800-pixel strip with a 120-pixel label gives a bar 660 wide and
        // 16 high.
        var sz = statusStrip1.ClientSize;
        var labelSize = toolStripProgressLabel.Size;
        var rightAlign = sz.Width - 20 - labelSize.Width;
        sz = new Size(rightAlign, 16);
        toolStripProgressBar1.Size = sz;
        toolStripProgressBar1.Visible = true;
    }

    private void recordResetToolStripMenuItem_Click(object sender, EventArgs e)
    {
        pcvPanelActive.resetRecordCounter();
    }

    private void takeASnapshotToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Returns early when recording is already on, so that state is not switched off at the
        // end; otherwise the item is checked only for this single render.
        if (recordViewToolStripMenuItem.Checked) return;
        // preventMouseMove is set around the one-off render and cleared afterwards, so mouse
        // movement is ignored while the snapshot frame is drawn.
        preventMouseMove = true;
        recordViewToolStripMenuItem.Checked = true;
        renderPCV(true, false);
        recordViewToolStripMenuItem.Checked = false;
        preventMouseMove = false;
    }

    private void createAHiresSnapshotiToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Height is passed before width, both read from the settings text boxes, together with the
        // active view.
        highResImage.createHighResImage((uint)Convert.ToInt32(settings.textBoxImageHeight.Text), (uint)Convert.ToInt32(settings.textBoxImageWidth.Text), view);
    }

    private void identifyShapeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        identifyShapeToolStripMenuItem.Checked = !identifyShapeToolStripMenuItem.Checked;
    }

    private void intensityRawToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Each of these handlers passes a fixed pair of ids to startSetChannel; the meaning of the
        // ids is defined there.
        startSetChannel(0, 37);
    }

    private void elevationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startSetChannel(6, 6);
    }

    private void rGBToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startSetChannel(1, 32);
    }

    private void surfaceToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startSetChannel(16, 38);
    }

    private void intensityAdjustedToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startSetChannel(5, 34);
    }

    private void surfaceWithElevationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startSetChannel(9, 42);
    }

    private void surfaceWithRGBToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startSetChannel(10, 39);
    }

    private void trajectoryToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The progress bar task is started before the native channel switch, and every one of
        // these switches passes the cMask256 classification mask.
        startProgressBarTask(11);
        _ = Module1.pcvSetProjectChannel(11, classificationMask.cMask256);
    }

    private void classificaitonWithIntensityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(12);
        _ = Module1.pcvSetProjectChannel(12, classificationMask.cMask256);
    }

    private void timeStampToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(14);
        _ = Module1.pcvSetProjectChannel(14, classificationMask.cMask256);
    }

    private void averageIntensityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(17);
        _ = Module1.pcvSetProjectChannel(17, classificationMask.cMask256);
    }

    private void qRDSUrfaceWithRGBToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(20);
        _ = Module1.pcvSetProjectChannel(20, classificationMask.cMask256);
    }

    private void eigenvaluesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(21);
        _ = Module1.pcvSetProjectChannel(21, classificationMask.cMask256);
    }

    private void averageEigenvaluesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(22);
        _ = Module1.pcvSetProjectChannel(22, classificationMask.cMask256);
    }

    private void qEVToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(23);
        _ = Module1.pcvSetProjectChannel(23, classificationMask.cMask256);
    }

    private void averageRGBToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(24);
        _ = Module1.pcvSetProjectChannel(24, classificationMask.cMask256);
    }

    private void surfaceWithIntensityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(25);
        _ = Module1.pcvSetProjectChannel(25, classificationMask.cMask256);
    }

    private void debugToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Uses the same progress bar and channel path as the other entries, with channel id 10001.
        startProgressBarTask(10001);
        _ = Module1.pcvSetProjectChannel(10001, classificationMask.cMask256);
    }

    private void edgeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(26);
        _ = Module1.pcvSetProjectChannel(26, classificationMask.cMask256);
    }

    private void densityCrToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(28);
        _ = Module1.pcvSetProjectChannel(28, classificationMask.cMask256);
    }

    private void terraScanNormalVectorToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        startProgressBarTask(29);
        _ = Module1.pcvSetProjectChannel(29, classificationMask.cMask256);
    }

    private void rGBIntensityChannelToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        // Unlike its neighbours, this entry goes through startSetChannel with two ids instead of
        // the progress bar path.
        startSetChannel(30, 33);
    }

    private void terraScanGroupsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(31);
        _ = Module1.pcvSetProjectChannel(31, classificationMask.cMask256);
    }

    private void connectivityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(40);
        _ = Module1.pcvSetProjectChannel(40, classificationMask.cMask256);
    }

    private void kDistanceToolStripMenuItem_Click(object sender, EventArgs e)
    {
        startProgressBarTask(41);
        _ = Module1.pcvSetProjectChannel(41, classificationMask.cMask256);
    }

    private void surfaceChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Each of these handlers asks createChannel to build one channel, identified by a fixed
        // id.
        createChannel(16);
    }

    private void classificationChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(7);
    }

    private void rGBChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(1);
    }

    private void intensityChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(5);
    }

    private void trajectoryChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(11);
    }

    private void timeStampChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(14);
    }

    private void averageIntensityChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(17);
    }

    private void eigenvalueChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(21);
    }

    private void averageEigenvalueChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(22);
    }

    private void averageRGBChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(24);
    }

    private void edgeChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(26);
    }

    private void densityCrChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(28);
    }

    private void terraScanNormalVectorToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(29);
    }

    private void rGBIntensityChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(30);
    }

    private void terraScanGoupsChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(31);
    }

    private void connectivityChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(40);
    }

    private void kDistanceChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(41);
    }

    private void elevationChannelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        createChannel(6);
    }

    private void detachToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Detaches the active panel's camera from its trajectory; the Detach item is disabled only
        // when that camera has no trajectories left.
        pcvPanelActive.camera.trjAttached = false;
        if (pcvPanelActive.camera.trjCnt == 0) detachToolStripMenuItem.Enabled = false;
        selectTrajectoryActive = false;
        // Automatic movement depends on the trajectory, so its click handler is invoked to switch
        // it off when it is checked.
        if (automaticMovementToolStripMenuItem.Checked) automaticMovementToolStripMenuItem_Click(sender, e);
        // One parameter block carries refDraw with fill enabled: both threads get the fill and
        // selection buffers, but only oglThread gets the reference buffer.
        var threadOpenGLParams = new ThreadOpenGLParams();
        threadOpenGLParams.extraDraw = refDraw;
        threadOpenGLParams.showFill = true;
        oglThread.fireRequest(ThreadOpenGLMessage.SET_GENERIC_FILL_VBO, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.SET_GENERIC_FILL_VBO, threadOpenGLParams);
        oglThread.fireRequest(ThreadOpenGLMessage.SET_REF_BUFFER, threadOpenGLParams);
        oglThread.fireRequest(ThreadOpenGLMessage.SET_SEL_BUFFER, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.SET_SEL_BUFFER, threadOpenGLParams);
        renderPCV(true, false);
    }

    private void toolStripMenuItem4_Click(object sender, EventArgs e)
    {
        // Each of these items calls resampledRender with a fixed factor: 1.5, 2.5, 3.5 or 5.
        resampledRender(1.5f);
    }

    private void toolStripMenuItem5_Click(object sender, EventArgs e)
    {
        resampledRender(2.5f);
    }

    private void toolStripMenuItem6_Click(object sender, EventArgs e)
    {
        resampledRender(3.5f);
    }

    private void toolStripMenuItem7_Click(object sender, EventArgs e)
    {
        resampledRender(5);
    }

    private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Mouse-wheel mode 2 is zoom and mode 1 is elevation highlight; the two menu checks are
        // kept mutually exclusive.
        wheelOperationMode = 2;
        zoomToolStripMenuItem.Checked = true;
        elevationHighlightToolStripMenuItem.Checked = false;
    }

    private void elevationHighlightToolStripMenuItem_Click(object sender, EventArgs e)
    {
        wheelOperationMode = 1;
        zoomToolStripMenuItem.Checked = false;
        elevationHighlightToolStripMenuItem.Checked = true;
    }

    private void projectInfoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var projectInfo = new ProjectInfo();
        projectInfo.Icon = Icon.ExtractAssociatedIcon(terraStereoExePath);
        projectInfo.Show();
    }

    private void useTopDownViewOnAttachToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Only flips the check mark; the value is read wherever a trajectory is attached.
        useTopDownViewOnAttachToolStripMenuItem.Checked = !useTopDownViewOnAttachToolStripMenuItem.Checked;
    }

    private void saveRecordedPointsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Closed lines and polygons keep their type; any other shape becomes ST_LINE when the
        // chain item is checked and ST_POINT when it is not.
        if (afterDraw.type is not (ShapeType.ST_LINE_CLOSED or ShapeType.ST_POLYGON))
        {
            afterDraw.type = !chainToolStripMenuItem.Checked ? ShapeType.ST_POINT : ShapeType.ST_LINE;
        }

        // The points are written to the survey path before the shape is moved into the reference
        // list.
        PointExport.writeShape(settings.textBoxSurveyPath.Text, afterDraw.digiPoints);
        // Grows refDraw by one and stores the finished shape at the end; for example, three
        // references become four, with the new one at index 3.
        var refLength = refDraw.Length + 1;
        Array.Resize(ref refDraw, refLength);
        // The stored shape is marked as a reference, with its cursor-on-list and dragging flags
        // cleared, so it is no longer edited as the live drawing.
        afterDraw.isReference = true;
        afterDraw.isCursorOnList = false;
        afterDraw.isDragging = false;
        refDraw[refLength - 1] = afterDraw;
        numRef++;
        // A fresh AfterDraw starts the next shape, taking its chain mode from the current digitize
        // mode.
        afterDraw = new AfterDraw(digitizeMode == DigitizeMode.MULTI_POINT);
        var threadOpenGLParams = new ThreadOpenGLParams();
        threadOpenGLParams.extraDraw = refDraw;
        // Only oglThread receives the updated reference buffer, while both threads receive the
        // selection buffer.
        oglThread.fireRequest(ThreadOpenGLMessage.SET_REF_BUFFER, threadOpenGLParams);
        oglThread.fireRequest(ThreadOpenGLMessage.SET_SEL_BUFFER, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.SET_SEL_BUFFER, threadOpenGLParams);
        renderPCV(true, false);
    }

    private void selectShapeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A non-empty drawing in progress is moved into refDraw in the same way as when it is
        // saved, but nothing is written to disk and no buffers are sent.
        if (afterDraw.digiPoints.Length != 0)
        {
            var refLength = refDraw.Length + 1;
            Array.Resize(ref refDraw, refLength);
            afterDraw.isReference = true;
            afterDraw.isCursorOnList = false;
            afterDraw.isDragging = false;
            refDraw[refLength - 1] = afterDraw;
            numRef++;
            afterDraw = new AfterDraw(digitizeMode == DigitizeMode.MULTI_POINT);
        }

        // Switches selection from trajectories to reference shapes for later clicks.
        selectTrajectoryActive = false;
        selectRefActive = true;
        renderPCV(true, false);
    }

    private void singlePointToolStripMenuItem_Click(object sender, EventArgs e)
    {
        digitizeMode = DigitizeMode.SINGLE_POINT;
        singlePointToolStripMenuItem.Checked = true;
        chainToolStripMenuItem.Checked = false;
        // afterDraw may be null here, so the chain flag is updated only when a drawing object
        // exists.
        if (afterDraw != null)
            afterDraw.isChain = false;
    }

    private void chainToolStripMenuItem_Click(object sender, EventArgs e)
    {
        digitizeMode = DigitizeMode.MULTI_POINT;
        singlePointToolStripMenuItem.Checked = false;
        chainToolStripMenuItem.Checked = true;
        if (afterDraw != null)
            afterDraw.isChain = true;
    }

    private void betweenLastTwoPointsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var digiPoints = afterDraw.digiPoints;
        var length = digiPoints.Length;
        // Needs at least two points; with fewer, nothing changes.
        if (length < 2) return;
        var index1 = length - 2;
        var secondLast = digiPoints[index1];
        var index2 = length - 1;
        var last = digiPoints[index2];
        // The second-last point becomes the midpoint of the last two, and the last point is
        // dropped: (0,0,0) and (2,4,6) merge into (1,2,3), and five points become four.
        secondLast.x = (last.x + secondLast.x) * 0.5;
        secondLast.y = (last.y + secondLast.y) * 0.5;
        secondLast.z = (last.z + secondLast.z) * 0.5;
        // The midpoint is written back before Array.Resize, which allocates a new array and copies
        // the first index2 elements, so the change is kept.
        digiPoints[index1] = secondLast;
        Array.Resize(ref afterDraw.digiPoints, index2);
        renderPCV(true, false);
    }

    private void inTheMiddleOfTheSegmentToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Only arms segment selection; the point itself is placed by the mouse handling that reads
        // selectSegmentActive.
        selectSegmentActive = true;
    }

    private void stripIndexesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        _ = Module1.pcvDebug();
    }

    private void selectViewPointToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void saveToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var cameraController = pcvPanelActive.camera;
        // Saves the active camera's position and rotation matrix to the record directory.
        PointExport.writePosition(settings.textBoxRecordDir.Text, cameraController.camPos, cameraController.rotMatrix);
    }

    private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var cameraController = pcvPanelActive.camera;
        // Loads the saved position into the active camera's position and rotation matrix, then
        // rerenders so the loaded pose appears.
        PointExport.readPosition(settings.textBoxRecordDir.Text, cameraController.camPos,
            cameraController.rotMatrix);
        renderPCV(true, false);
    }

    private void ConvertTerraScanProjectToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // false converts the project; the reconvert item passes true.
        ConvertTerraScanProject(false);
    }

    private void reconvertProjectToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ConvertTerraScanProject(true);
    }

    private void Form1_Load(object sender, EventArgs e)
    {
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Both worker threads are asked to end, and the loop polls every millisecond until neither
        // is alive, so native memory is freed only once no thread can still draw from it.
        oglThread.fireRequest(ThreadOpenGLMessage.END_THREAD, null);
        oglThread2.fireRequest(ThreadOpenGLMessage.END_THREAD, null);
        while (threadHandle.IsAlive || threadHandle2.IsAlive)
        {
            Module1.Sleep(1);
        }

        _ = Module1.pcvFree();
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
    {
        // Moving the splitter changes the panel sizes, so it runs the same layout as a resize.
        panelView_Resize(sender, e);
    }

    private void setActivePanel(PcvPanel newPanel)
    {
        // pcvPanelActive is always updated, but view, snap, the active thread and activeViewId
        // change only for pcvPanel or pcvPanel2; any other panel keeps the previous values.
        pcvPanelActive = newPanel;
        if (newPanel == pcvPanel)
        {
            view = pcvPanel.rp.view;
            snap = pcvPanel.rp.snap;
            oglThreadActive = oglThread;
            activeViewId = 0;
            pcvPanel2.isActive = false;
            pcvPanel.isActive = true;
        }
        else if (newPanel == pcvPanel2)
        {
            view = pcvPanel2.rp.view;
            snap = pcvPanel2.rp.snap;
            oglThreadActive = oglThread2;
            activeViewId = 1;
            pcvPanel.isActive = false;
            pcvPanel2.isActive = true;
        }

        // The shared camera controller is switched to the same view id, which stays unchanged when
        // the panel is neither of the two.
        camera.setActive(activeViewId);
    }

    private void updatePanel2()
    {
        // Renders panel 2 by making it active for one render and then handing control back to
        // pcvPanel; if panel 2 is already active, one plain render is enough.
        if (pcvPanelActive == pcvPanel)
        {
            setActivePanel(pcvPanel2);
            renderPCV(true, false);
            setActivePanel(pcvPanel);
        }
        else
        {
            renderPCV(true, false);
        }
    }

    private void renderSelectedView()
    {
        // Renders pcvPanelSelected, which can differ from the panel under the mouse, and then
        // restores the active panel.
        var currentPanel = pcvPanelActive;
        setActivePanel(pcvPanelSelected);
        renderPCV(true, false);
        setActivePanel(currentPanel);
    }

    private void radioButtonViewLockOn_CheckedChanged(object sender, EventArgs e)
    {
        // Acts only when the radio button becomes checked, not when it is cleared.
        if (!radioButtonViewLockOn.Checked)
            return;

        var pcvPanel2Camera = pcvPanel2.camera;
        var pcvPanelCamera = pcvPanel.camera;
        var pcvPanelView = pcvPanel.rp.view;
        // Panel 2's camera takes panel 1's view position and copies the nine entries of its 3x3
        // rotation matrix before being set to a top view and written into panel 2's view.
        pcvPanel2Camera.positionUpdate(&pcvPanelView->camPos);
        for (var index = 0; index < 9; ++index)
            pcvPanel2Camera.rotMatrix[index] = pcvPanelCamera.rotMatrix[index];
        pcvPanel2Camera.setViewTop();
        pcvPanel2.camera.updateViewCam(pcvPanel2.rp.view);
        // lockView12 and the camera lock are both set so the two views then move together.
        lockView12 = true;
        camera.setLock(true);
        renderPCV(true, false);
    }

    private void trackBarMovementSpeed_Scroll(object sender, EventArgs e)
    {
    }

    private void buttonFit_Click(object sender, EventArgs e)
    {
        // Fits the selected panel rather than the panel under the mouse, then restores the active
        // panel.
        var currentPanel = pcvPanelActive;
        setActivePanel(pcvPanelSelected);
        fitView();
        setActivePanel(currentPanel);
    }

    private void comboBoxOrientation_SelectedIndexChanged(object sender, EventArgs e)
    {
        var selectedIndex = comboBoxOrientation.SelectedIndex;
        // Index 6 is ignored; it does not reattach the trajectory and does not trigger a render.
        if (selectedIndex == 6)
            return;

        var camera = pcvPanelSelected.camera;
        // An attached trajectory is reattached before any orientation change is applied.
        if (camera.trjAttached)
            camera.reattachTrajectory();

        switch (selectedIndex)
        {
            case 0:
                // Resets the camera axes to the identity basis, X=(1,0,0), Y=(0,1,0), Z=(0,0,1),
                // then rebuilds the matrix from them.
                camera.camX[0] = 1.0;
                camera.camX[1] = 0.0;
                camera.camX[2] = 0.0;
                camera.camY[0] = 0.0;
                camera.camY[1] = 1.0;
                camera.camY[2] = 0.0;
                camera.camZ[0] = 0.0;
                camera.camZ[1] = 0.0;
                camera.camZ[2] = 1.0;
                camera.matrixUpdate();
                break;
            case 1:
                pcvPanelSelected.camera.setViewTop();
                break;
            case 2:
                if (!camera.trjAttached)
                    camera.setViewForward();
                else
                    this.camera.turn(0.0, 0.0, 0.0, false);
                break;
            case 3:
                // Cases 3 to 5 turn through the form's camera rather than the selected panel's:
                // two 45-degree steps make 90 degrees each way, and four steps make 180.
                this.camera.turn(0.0, -45.0, 0.0, false);
                this.camera.turn(0.0, -45.0, 0.0, false);
                break;
            case 4:
                this.camera.turn(0.0, 45.0, 0.0, false);
                this.camera.turn(0.0, 45.0, 0.0, false);
                break;
            case 5:
                this.camera.turn(0.0, 45.0, 0.0, false);
                this.camera.turn(0.0, 45.0, 0.0, false);
                this.camera.turn(0.0, 45.0, 0.0, false);
                this.camera.turn(0.0, 45.0, 0.0, false);
                break;
            default:
                return;
        }

        renderSelectedView();
    }

    private void comboBoxLines_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Both combo boxes send the same request, so changing either one sends the current shape
        // and line indices together.
        comboBoxShapes_SelectedIndexChanged(sender, e);
    }

    private void comboBoxShapes_SelectedIndexChanged(object sender, EventArgs e)
    {
        var threadOpenGLParams = new ThreadOpenGLParams();
        threadOpenGLParams.shapeMode = comboBoxShapes.SelectedIndex;
        threadOpenGLParams.lineMode = comboBoxLines.SelectedIndex;
        oglThread.fireRequest(ThreadOpenGLMessage.SET_SHAPE, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.SET_SHAPE, threadOpenGLParams);
        renderShapes();
    }

    private void clearModelsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var threadOpenGLParams = new ThreadOpenGLParams();
        // Runs the handler for the All item first, then tells both threads to clear.
        allToolStripMenuItem_Click(sender, e);
        oglThread.fireRequest(ThreadOpenGLMessage.CLEAR, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.CLEAR, threadOpenGLParams);
    }

    protected void closeSpaceMouse()
    {
        // Does nothing when no device data exists; otherwise it terminates the device session and
        // then deletes siData.
        if (siData == null)
            return;

        _ = Module1.SiTerminate();
        Module1.delete(siData);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
        // When not disposing, only the base class is disposed.
        if (!disposing)
        {
            base.Dispose(false);
        }
        else
        {
            // The nested finally blocks run each step even if an earlier one throws: destroy, then
            // the form's own disposal, then oglThread2, then oglThread.
            try
            {
                destroy();
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        oglThread2.Dispose();
                    }
                    finally
                    {
                        oglThread.Dispose();
                    }
                }
            }
        }
    }

    private void comboBoxScene_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Presets set the point size to 100 times the perspective value; for example, 1500 gives
        // 150000. Other indices leave both values unchanged.
        switch (comboBoxScene.SelectedIndex)
        {
            case 0:
                trackBarPerspective.Value = 1500;
                trackBarPointSize.Value = 150000;
                break;
            case 1:
                trackBarPerspective.Value = 3000;
                trackBarPointSize.Value = 300000;
                break;
            case 2:
                trackBarPerspective.Value = 7500;
                trackBarPointSize.Value = 750000;
                break;
        }

        // The Scroll handlers are called directly because setting Value from code does not raise
        // Scroll, and the presets would otherwise not be applied.
        trackBarPerspective_Scroll(this, new EventArgs());
        trackBarPointSize_Scroll(this, new EventArgs());
    }

    private void Form1_SizeChanged(object sender, EventArgs e)
    {
    }

    private void openLineStringToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Because the save handler keeps only closed lines and polygons, this ST_LINE is replaced
        // by ST_POINT when the chain item is unchecked.
        afterDraw.type = ShapeType.ST_LINE;
        saveRecordedPointsToolStripMenuItem_Click(this, new EventArgs());
    }

    private void closedLineStringToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A closed line needs at least three points; with fewer, nothing is saved.
        if (afterDraw.digiPoints.Length < 3)
            return;

        afterDraw.type = ShapeType.ST_LINE_CLOSED;
        saveRecordedPointsToolStripMenuItem_Click(this, new EventArgs());
    }

    private void filledPolygonToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A filled polygon also needs at least three points before it is saved with the polygon
        // type, which the save handler keeps.
        if (afterDraw.digiPoints.Length < 3)
            return;

        afterDraw.type = ShapeType.ST_POLYGON;
        saveRecordedPointsToolStripMenuItem_Click(this, new EventArgs());
    }
}
