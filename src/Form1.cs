/*
 * A main window that shows a point cloud in two side-by-side panels. Each panel has its own OpenGL
 * thread: the Module1 engine renders the points into the view's buffers, and the thread draws that
 * image with the overlays. Before every render, the window's controls are copied into the view
 * structure. Mouse, wheel, keyboard and SpaceMouse input move the camera and then call renderPCV.
 * The handlers read and write the engine's data through the view and snap pointers, together with
 * pcvPanelActive. The constructor's order matters: the engine is initialised before the views are
 * registered, and both threads exist before the first resize triggers rendering.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Gui;

public unsafe partial class Form1 : Form
{
    private Settings1 settings;
    public string terraStereoExePath;
    private HighResolutionImage highResImage;

    private PcvPanel pcvPanel;
    private PcvPanel pcvPanel2;
    private PcvPanel pcvPanel3;
    private PcvPanel pcvPanelActive;
    private PcvPanel pcvPanelSelected;
    private LockableCamera camera;
    private ThreadOpenGL oglThread;
    private ThreadOpenGL oglThread2;
    private ThreadOpenGL oglThreadActive;
    private Thread threadHandle;
    private Thread threadHandle2;
    /// <summary>
    /// Engine structures in unmanaged memory; the handlers treat them as belonging to the active
    /// panel.
    /// </summary>
    private ProjectionImageData* view;
    private SnapMouse* snap;
    /// <summary>
    /// Holds two view pointers, one per visible panel, in memory from AllocHGlobal that destroy
    /// frees.
    /// </summary>
    private ProjectionImageData** views;
    private uint* imageData;
    private int activeViewId;

    private AfterDraw afterDraw;
    private AfterDraw[] refDraw;
    private int numRef;
    private AfterDraw crossSection;
    private bool crossSectionMapping;
    private DigitizeMode digitizeMode = DigitizeMode.MULTI_POINT;
    private ClassificationMask classificationMask;
    private ClassificationMask256 maskBeforeTreeOnly;
    private uint currentChannel;
    private string projectPath = "";
    private bool projectLoading;

    private int cursorHidden;
    private bool mouseOnTop;
    private bool preventMouseMove;
    /// <summary>
    /// Value 1 makes the wheel change the elevation highlight; any other value zooms or moves. It
    /// starts at 2.
    /// </summary>
    private int wheelOperationMode = 2;
    private bool selectTrajectoryActive;
    private bool selectRefActive;
    private bool selectSegmentActive;
    private bool leftButtonPressed;
    private bool middleButtonPressed;
    private bool rightButtonPressed;
    private bool shiftPressed;
    private bool ctrlPressed;
    private bool lockView12;
    /// <summary>
    /// Passed to every camera.turn call from mouse drags and the SpaceMouse.
    /// </summary>
    private bool lockHorizon = true;
    private bool swapLR;
    private int mouseDownX;
    private int mouseDownY;
    private int lastMouseX;
    private int lastMouseY;
    /// <summary>
    /// Set once the pointer has moved more than 3 pixels from where the button went down, and stays
    /// set until the next MouseDown.
    /// </summary>
    private bool mouseDragged;
    private long lastMovementTick;

    private SiOpenData* siData;
    private void* siHandle;

    // the colour of digitized points
    private const uint digitizeColor = 0xFFFF00;

    public Form1()
    {
        InitializeComponent();
        settings = new Settings1();
        terraStereoExePath = Application.ExecutablePath;
        highResImage = new HighResolutionImage();
        var width = Convert.ToInt32(settings.textBoxImageWidth.Text);
        var height = Convert.ToInt32(settings.textBoxImageHeight.Text);
        pcvPanel = newPanel("view1", width, height, pcvPanel_MouseEnter, pcvPanel_Paint);
        pcvPanel2 = newPanel("view2", width, height, pcvPanel2_MouseEnter, pcvPanel2_Paint);
        pcvPanel3 = newPanel("view3", width, height, pcvPanel3_MouseEnter, pcvPanel3_Paint);
        splitContainer1.Panel1.Controls.Add(pcvPanel);
        splitContainer1.Panel2.Controls.Add(pcvPanel2);
        KeyPreview = true;
        KeyDown += Form1_KeyDown;
        KeyUp += Form1_KeyUp;
        lockElevationToPointsToolStripMenuItem.Click += (sender, e) => renderPCV(true, false);

        camera = new LockableCamera();
        camera.init(pcvPanel.camera, pcvPanel2.camera, pcvPanel3.camera);
        classificationMask = new ClassificationMask();
        afterDraw = new AfterDraw(true);
        refDraw = new AfterDraw[0];
        pcvPanel.setRecordDir(settings.textBoxRecordDir.Text);
        pcvPanel2.setRecordDir(settings.textBoxRecordDir.Text);
        highResImage.setRecordDir(settings.textBoxRecordDir.Text);

        // The GPU memory text box value is shifted left by 20, so 2048 becomes 2147483648.
        imageData = Module1.pcvInit(width, height, (ulong)Convert.ToInt64(settings.textBoxGPUMemoryAllocation.Text) << 20,
            settings.checkBoxCPU.Checked, null);
        Module1.pcvSetCpuMemoryUsageLimit((ulong)Convert.ToInt64(settings.textBoxCPUMemoryLimit.Text));
        // Two slots, matching the count passed to pcvSetMultiWindow.
        views = (ProjectionImageData**)Marshal.AllocHGlobal(2 * sizeof(IntPtr));
        views[0] = pcvPanel.rp.view;
        views[1] = pcvPanel2.rp.view;
        Module1.pcvSetMultiWindow(2, views);
        // swapLR is true only when the stereo combo box has its third entry (index 2) selected.
        swapLR = settings.comboBoxStereoMode.SelectedIndex + 1 == 3;

        // Each thread copies swapLR when it is created, so a later change to the field does not
        // reach running threads.
        oglThread = startThread(pcvPanel, out threadHandle);
        oglThread2 = startThread(pcvPanel2, out threadHandle2);
        setActivePanel(pcvPanel);
        pcvPanelSelected = pcvPanel;
        comboBoxShapes.SelectedIndex = 1;
        comboBoxLines.SelectedIndex = 1;
        comboBoxCursor.SelectedIndex = 0;
        openSpaceMouse();
        timer1.Start();
        // oglThread2 now exists, so this call is not skipped: it sizes both panels and renders
        // them the first time.
        panelView_Resize(this, EventArgs.Empty);
    }

    private PcvPanel newPanel(string name, int width, int height, EventHandler mouseEnter, PaintEventHandler paint)
    {
        var panel = new PcvPanel(width, height) { Name = name, Dock = DockStyle.Fill };
        panel.MouseEnter += mouseEnter;
        panel.MouseLeave += pcvPanel_MouseLeave;
        panel.Paint += paint;
        panel.MouseDown += pcvPanel_MouseDown;
        panel.MouseUp += pcvPanel_MouseUp;
        panel.MouseMove += pcvPanel_MouseMove;
        panel.MouseWheel += pcvPanel_MouseWheel;
        panel.MouseDoubleClick += pcvPanel_MouseDoubleClick;
        panel.Resize += panelView_Resize;
        return panel;
    }

    private ThreadOpenGL startThread(PcvPanel panel, out Thread thread)
    {
        var ogl = new ThreadOpenGL(this, panel) { swapLR = swapLR };
        // The thread is a background thread, so it does not keep the process alive after the form
        // closes.
        thread = new Thread(ogl.run) { IsBackground = true, Name = panel.Name };
        thread.Start();
        // INIT is queued as soon as the thread starts, ahead of any RENDER request.
        ogl.fireRequest(ThreadOpenGLMessage.INIT, new ThreadOpenGLParams { pcvPanel = panel, parentForm = this });
        return ogl;
    }

    // Form1's destructor: what it holds beside the controls.
    private void destroy()
    {
        components?.Dispose();
        closeSpaceMouse();
        classificationMask.Dispose();
        // Freed with FreeHGlobal to match its AllocHGlobal, then nulled so the dangling pointer
        // cannot be reused.
        Marshal.FreeHGlobal((IntPtr)views);
        views = null;
        // pcvPanel3 is never placed in a container in this code, so it is disposed on its own.
        pcvPanel3.Dispose();
    }

    private void panelView_Resize(object sender, EventArgs e)
    {
        // Docked panels fire Resize while the constructor is still running; until the second
        // thread exists there is nothing to render.
        if (oglThread2 == null)
            return;

        pcvPanel.updateSize();
        pcvPanel2.updateSize();
        updateAllViews();
    }

    // The display parameters of the Display and Channel tabs, as the engine reads them from a view.
    private void setViewParameters(ProjectionImageData* target)
    {
        // For example, a track bar value of 150 gives a point size of 0.0015.
        target->pointSize = trackBarPointSize.Value / 100000f;
        target->perspective = radioButtonCameraOn.Checked ? 1 : 0;
        // Zoom scales with the view width: with an iSize of 1000 and a track bar value of 2000,
        // zoom is 1000.
        target->zoom = target->iSize * trackBarPerspective.Value / 2000f;
        target->stereo = radioButtonStereoAuto.Checked ? 1 : 0;
        // Fine maps to 0, Fast to 2 and anything else to 1; renderView uses 2 to force a quick
        // pass.
        target->renderQuality = radioButtonRenderingFine.Checked ? 0 : radioButtonRenderingFast.Checked ? 2 : 1;
        target->contrast = radioButtonContrastMedium.Checked ? 1 : radioButtonContrastStrong.Checked ? 2 : 0;
        // For example, a density value of 32 gives 2.
        target->density = 1f + trackBarDensity.Value / 32f;
        target->groundGradientContrast = trackBarGroundGradientContrast.Value / 5f;
        target->groundLevel = trackBarGroundLevel.Value / 5f;
        target->intensityLowLimit = trackBarIntensityLowLimit.Value / 255f;
        target->gammaIntensity = 1f + trackBarGammaIntensity.Value / 25f;
        target->rgbIntensityRatio = trackBarRgbIntensityRatio.Value / 100f;
        // A stereo view that has no eye distance yet gets defaults from the engine.
        if (target->stereo != 0 && target->eyeDistance == 0)
            Module1.pcvResetStereo(target);
    }

    // Renders the active view; while view lock is on, view 2 follows view 1's position.
    private void renderPCV(bool renderPoints, bool fast) => renderActiveView(renderPoints, fast, recordViewToolStripMenuItem.Checked);

    private void renderActiveView(bool renderPoints, bool fast, bool recordFrame)
    {
        var panel = pcvPanelActive;
        // The camera height is adjusted before rendering, so the frame already shows the new
        // elevation.
        followPoints(panel);
        renderView(panel, oglThreadActive, renderPoints, fast, recordFrame);
        if (!lockView12 || panel != pcvPanel)
            return;

        // view is the active view; view 2 takes only its camera position and is always rendered at
        // full quality and never recorded.
        pcvPanel2.camera.positionUpdate(&view->camPos);
        renderView(pcvPanel2, oglThread2, true, false, false);
    }

    // One view: the engine draws the points through the view's camera, its display thread the rest.
    private void renderView(PcvPanel panel, ThreadOpenGL thread, bool renderPoints, bool fast, bool recordFrame)
    {
        var target = panel.rp.view;
        panel.camera.updateViewCam(target);
        setViewParameters(target);
        // Overrides the quality set just above, for fast renders during drags and wheel moves.
        if (fast)
            target->renderQuality = 2;
        // Waits until the display thread has finished its previous request before the engine
        // writes into this view again.
        thread.waitIdle();
        if (renderPoints)
            _ = Module1.pcvSetView(target);
        thread.fireRequest(ThreadOpenGLMessage.RENDER, renderParams(panel, recordFrame));
    }

    // Attach Camera to Points: the camera keeps its height above the points below it.
    private void followPoints(PcvPanel panel)
    {
        if (!lockElevationToPointsToolStripMenuItem.Checked || !Module1.pcvIsProjectLoaded())
            return;

        // Looks for the point under the centre pixel of the view.
        var below = new SnapMouse { x = panel.rp.view->iSize / 2, y = panel.rp.view->jSize / 2 };
        if (!Module1.pcvFindPointBelow(panel.rp.view, &below))
            return;

        // Sets the camera 2.0 above the point found. If nothing is found, the height stays
        // unchanged.
        panel.camera.camPos[2] = below.point.z + 2.0;
    }

    private ThreadOpenGLParams renderParams(PcvPanel panel, bool recordFrame) => new()
    {
        pcvPanel = panel,
        recordFrame = recordFrame,
        parentForm = this,
        stereo = radioButtonStereoAuto.Checked ? 1 : 0,
        iSize = panel.rp.view->iSize,
        jSize = panel.rp.view->jSize,
        extraDraw = crossSection == null ? new[] { afterDraw } : new[] { afterDraw, crossSection },
        viewId = panel == pcvPanel ? 0 : 1,
        showFill = true
    };

    // Draws the active view's last image again, with the shapes and the cursor.
    private void renderOpenGL(bool recordFrame)
    {
        oglThreadActive.fireRequest(ThreadOpenGLMessage.RENDER, renderParams(pcvPanelActive, recordFrame));
    }

    // Both views render; only the active one is recorded.
    private void updateAllViews()
    {
        var current = pcvPanelActive;
        // Each panel becomes active in turn because renderActiveView works only on the active
        // panel; the original active panel is restored afterwards.
        foreach (var panel in new[] { pcvPanel, pcvPanel2 })
        {
            setActivePanel(panel);
            renderActiveView(true, false, recordViewToolStripMenuItem.Checked && panel == current);
        }

        setActivePanel(current);
    }

    private void fitView()
    {
        pcvPanelActive.camera.updateViewCam(view);
        setViewParameters(view);
        // The engine fits the view structure, and viewUpdate then reads the fitted camera back
        // into the panel's camera.
        Module1.pcvFitView(view);
        pcvPanelActive.camera.viewUpdate(view);
        renderPCV(true, false);
    }

    // The view rendered at factor times its size and averaged down to it.
    private void resampledRender(float factor)
    {
        pcvPanelActive.camera.updateViewCam(view);
        setViewParameters(view);
        int width = view->iSize, height = view->jSize;
        // The engine renders at the larger size, and each output pixel averages the block of large
        // pixels that it covers.
        int bigWidth = (int)(width * factor), bigHeight = (int)(height * factor);
        var big = HighResolutionImage.renderImage(view, bigWidth, bigHeight);
        oglThreadActive.waitIdle();
        for (var j = 0; j < height; j++)
        for (var i = 0; i < width; i++)
        {
            // For example, with factor 1.5, pixel 1 covers columns 1 to 2 (i0 = 1, i1 = 3) and
            // pixel 0 covers only column 0. Math.Max ensures every pixel gets at least one sample,
            // so n is never zero.
            int i0 = (int)(i * factor), i1 = Math.Max(i0 + 1, (int)((i + 1) * factor));
            int j0 = (int)(j * factor), j1 = Math.Max(j0 + 1, (int)((j + 1) * factor));
            long r = 0, g = 0, b = 0, n = 0;
            for (var y = j0; y < j1 && y < bigHeight; y++)
            for (var x = i0; x < i1 && x < bigWidth; x++, n++)
            {
                var c = big[y * bigWidth + x];
                r += (c >> 16) & 255;
                g += (c >> 8) & 255;
                b += c & 255;
            }

            // Bits 16–23, 8–15 and 0–7 are averaged separately, and alpha is forced opaque. The
            // result goes straight into the view image, so renderOpenGL shows it without the
            // engine rendering again.
            view->image[j * width + i] = 0xFF000000 | (uint)(r / n << 16 | g / n << 8 | b / n);
        }

        renderOpenGL(recordViewToolStripMenuItem.Checked);
    }

    private void pcvPanel_MouseDown(object sender, MouseEventArgs e)
    {
        // The flags are ORed so that several held buttons add up; MouseUp clears only the button
        // that was released.
        leftButtonPressed |= e.Button == MouseButtons.Left;
        middleButtonPressed |= e.Button == MouseButtons.Middle;
        rightButtonPressed |= e.Button == MouseButtons.Right;
        mouseDownX = lastMouseX = e.X;
        mouseDownY = lastMouseY = e.Y;
        mouseDragged = false;
    }

    private void pcvPanel_MouseUp(object sender, MouseEventArgs e)
    {
        // A left click without a drag digitizes a point. Drags render at fast quality while
        // moving, so the final full render happens here.
        if (e.Button == MouseButtons.Left && leftButtonPressed && !mouseDragged)
            digitize(e.X, e.Y);
        else if (mouseDragged)
            renderPCV(true, false);
        leftButtonPressed &= e.Button != MouseButtons.Left;
        middleButtonPressed &= e.Button != MouseButtons.Middle;
        rightButtonPressed &= e.Button != MouseButtons.Right;
    }

    // metres that one pixel spans at the depth of the point under the mouse
    private double metresPerPixel()
    {
        // In orthographic mode a pixel spans 1 / scale, with 0.1 as the fallback when scale is not
        // positive.
        if (view->perspective == 0)
            return view->scale > 0 ? 1.0 / view->scale : 0.1;
        var depth = snap->found != 0 ? snap->depth : 10f;
        // For example, a snapped depth of 50 at zoom 1000 gives 0.05 per pixel. Without a snapped
        // point, the depth is 10, and zoom is floored at 1.
        return depth / Math.Max(1f, view->zoom);
    }

    private void pcvPanel_MouseMove(object sender, MouseEventArgs e)
    {
        if (preventMouseMove)
            return;

        snap->x = e.X;
        snap->y = e.Y;
        // The coordinate label changes only when a point is found, so it keeps the last hit
        // otherwise.
        if (Module1.pcvFindPoint(view, snap))
            pointCoordinatesLabel.Text = $"{snap->point.x:F2} {snap->point.y:F2} {snap->point.z:F2}";
        var dx = e.X - lastMouseX;
        var dy = e.Y - lastMouseY;
        lastMouseX = e.X;
        lastMouseY = e.Y;
        // Manhattan distance from the press position: moving 2 right and 2 down sums to 4, which
        // counts as a drag.
        mouseDragged |= Math.Abs(e.X - mouseDownX) + Math.Abs(e.Y - mouseDownY) > 3;
        // A locked cross section blocks left-drag turning only; panning still works.
        var locked = crossSection != null && crossSection.isCameraLocked;
        if (leftButtonPressed && mouseDragged && !locked)
        {
            // The camera turns 0.3 per pixel, so a 10-pixel drag turns it by 3.
            camera.turn(-dy * 0.3, dx * 0.3, 0, lockHorizon);
            renderPCV(true, true);
        }
        else if (rightButtonPressed || middleButtonPressed)
        {
            // Panning by metres per pixel keeps the point under the cursor roughly in place. The
            // middle button moves along the view axis four times faster.
            var step = metresPerPixel();
            if (rightButtonPressed)
                pcvPanelActive.camera.move(-dx * step, dy * step, 0);
            else
                pcvPanelActive.camera.move(0, 0, dy * step * 4);
            renderPCV(true, true);
        }
        else
        {
            // A plain hover only redraws the overlays and cursor, without rendering the points
            // again.
            renderOpenGL(false);
        }
    }

    private void pcvPanel_MouseWheel(object sender, MouseEventArgs e)
    {
        // One wheel notch reports a delta of 120.
        var notches = e.Delta / 120.0;
        if (wheelOperationMode == 1)
        {
            if (view->elevationHighlight == 0)
                view->elevationHighlight = snap->found != 0 ? (float)snap->point.z : (float)pcvPanelActive.camera.camPos[2];
            // Each notch moves the highlight by 0.5.
            view->elevationHighlight += (float)(notches * 0.5);
            pointCoordinatesLabel.Text = $"Elevation highlight {view->elevationHighlight:F2}";
        }
        else if (view->perspective == 0)
        {
            // Each notch multiplies the scale by 1.2: two notches give 1.44, and a backward notch
            // divides by 1.2.
            view->scale *= (float)Math.Pow(1.2, notches);
        }
        else
        {
            var distance = snap->found != 0 ? snap->depth : 10.0;
            // Each notch moves 20% of the distance to the point; at a depth of 50, one forward
            // notch moves 10.
            pcvPanelActive.camera.move(0, 0, -notches * 0.2 * distance);
        }

        renderPCV(true, false);
    }

    private void pcvPanel_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
            saveRecordedPointsToolStripMenuItem_Click(sender, e);
        else if (e.Button == MouseButtons.Middle)
            fitViewdclickWheelButtonToolStripMenuItem_Click(sender, e);
    }

    private void Form1_KeyDown(object sender, KeyEventArgs e)
    {
        shiftPressed = e.Shift;
        ctrlPressed = e.Control;
        // Key combinations with Ctrl or Alt are left to the menus' own shortcuts.
        if (e.Control || e.Alt)
            return;

        // Arms are tested in order, so a guarded arm has to come before the unguarded arm for the
        // same key. For example, Shift+S opens a closed line string, while plain S takes a
        // snapshot.
        EventHandler handler = e.KeyCode switch
        {
            Keys.D when !e.Shift => betweenLastTwoPointsToolStripMenuItem_Click,
            Keys.E when e.Shift => openLineStringToolStripMenuItem_Click,
            Keys.S when e.Shift => closedLineStringToolStripMenuItem_Click,
            Keys.P when e.Shift => filledPolygonToolStripMenuItem_Click,
            Keys.D1 => toolStripMenuItem4_Click,
            Keys.D2 => toolStripMenuItem5_Click,
            Keys.D3 => toolStripMenuItem6_Click,
            Keys.D4 => toolStripMenuItem7_Click,
            Keys.R when !e.Shift => recordViewToolStripMenuItem_Click,
            Keys.S => takeASnapshotToolStripMenuItem_Click,
            Keys.I when !e.Shift => createAHiresSnapshotiToolStripMenuItem_Click,
            Keys.A when e.Shift => (s, a) => lockElevationToPointsToolStripMenuItem.PerformClick(),
            Keys.A => automaticMovementToolStripMenuItem_Click,
            Keys.W when !e.Shift => (s, a) => (wheelOperationMode == 2 ? (EventHandler)elevationHighlightToolStripMenuItem_Click : zoomToolStripMenuItem_Click)(s, a),
            Keys.C when e.Shift => setFrontClipToolStripMenuItem_Click,
            Keys.U when e.Shift => setBackClipToolStripMenuItem_Click,
            Keys.Escape when e.Shift => kViewToolStripMenuItem_Click,
            Keys.Escape => resetZoomAndPerspectiveToolStripMenuItem_Click,
            _ => null
        };
        // Keys with no arm are not marked handled, so they still reach the focused control.
        if (handler == null)
            return;

        handler(this, EventArgs.Empty);
        e.Handled = true;
    }

    private void kViewToolStripMenuItem_Click(object sender, EventArgs e)
    {
        splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
        // When view 2 is hidden, it cannot stay active.
        if (splitContainer1.Panel2Collapsed && pcvPanelActive == pcvPanel2)
            setActivePanel(pcvPanel);
        panelView_Resize(sender, e);
    }

    private void radioButtonViewLockOff_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged also fires when the button is unchecked; only becoming checked turns the
        // lock off.
        if (!radioButtonViewLockOff.Checked)
            return;

        lockView12 = false;
        camera.setLock(false);
        renderPCV(true, false);
    }

    private void setClip(bool front)
    {
        // Key presses carry no position, so the last mouse position is used. When no point lies
        // there, the clip stays as it was.
        snap->x = lastMouseX;
        snap->y = lastMouseY;
        if (!Module1.pcvFindPoint(view, snap))
            return;

        if (front)
            view->frontClip = snap->depth;
        else
            view->backClip = snap->depth;
        showClip();
        renderPCV(true, false);
    }

    private void showClip()
    {
        // A clip value of 0 means unset. For example, front 12.34 and back 0 give "Clip front 12.3
        // m ".
        labelClip.Text = view->frontClip == 0 && view->backClip == 0
            ? "Clip"
            : $"Clip {(view->frontClip > 0 ? $"front {view->frontClip:F1} m " : "")}{(view->backClip > 0 ? $"back {view->backClip:F1} m" : "")}";
    }

    private void setFrontClipToolStripMenuItem_Click(object sender, EventArgs e)
    {
        setClip(true);
    }

    private void setBackClipToolStripMenuItem_Click(object sender, EventArgs e)
    {
        setClip(false);
    }

    private void resetClipToolStripMenuItem_Click(object sender, EventArgs e)
    {
        view->frontClip = 0;
        view->backClip = 0;
        showClip();
        renderPCV(true, false);
    }

    // Remove Clip also frees the camera from a cross section.
    private void resetZoomAndPerspectiveToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A null cross section makes MouseMove's lock test false, so left-drag turning works
        // again.
        crossSection = null;
        resetClipToolStripMenuItem_Click(sender, e);
    }

    private void defineCrossSectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
        crossSection = new AfterDraw(true);
        // The flag decides whether lockCrossSection fits a plane to the points.
        crossSectionMapping = false;
    }

    private void defineMappingCrossSectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
        crossSection = new AfterDraw(true);
        crossSectionMapping = true;
    }

    // After the section's second point: the camera looks across the section at its centre, clipped to
    // the section's depth; the mapping section turns to the vertical plane that its points fit.
    private void lockCrossSection()
    {
        const double halfDepth = 1.0;
        float* rot = stackalloc float[9];
        var camPos = new Point3Dd();
        // For example, zoom 1000 with iSize 1000 gives 2.
        var zoomScale = view->zoom / (view->iSize * 0.5);
        crossSection.setCameraLock_horizontalCrossSection(&camPos, rot, view->eyeDistance, zoomScale,
            (double)view->iSize / view->jSize, halfDepth, halfDepth);
        var cam = pcvPanelActive.camera;
        // The nine values are read three at a time as the camera's X, Y and Z axes.
        cam.camX = new double[] { rot[0], rot[1], rot[2] };
        cam.camY = new double[] { rot[3], rot[4], rot[5] };
        cam.camZ = new double[] { rot[6], rot[7], rot[8] };
        if (crossSectionMapping)
        {
            Point3Dd a = new() { x = crossSection.s1.x, y = crossSection.s1.y, z = crossSection.s1.z };
            Point3Dd b = new() { x = crossSection.s2.x, y = crossSection.s2.y, z = crossSection.s2.z };
            Point3Dd normal;
            uint count;
            // The fitted normal is used only when the call returns more than 2. Its z part is
            // dropped, so the view plane stays vertical.
            if (Module1.pcvFitCrossPlane(&a, &b, &normal, &count, 1000000, 0, (float)(2 * halfDepth)) > 2)
                cam.camZ = cam.camZ[0] * normal.x + cam.camZ[1] * normal.y < 0
                    ? new[] { -normal.x, -normal.y, 0.0 }
                    : new[] { normal.x, normal.y, 0.0 };
        }

        cam.matrixUpdate();
        // The camera is placed dimension_m along its Z axis from the section centre. For example,
        // a dimension of 30 clips the view from 29 to 31.
        var distance = crossSection.dimension_m;
        cam.camPos[0] = crossSection.xCenter + cam.camZ[0] * distance;
        cam.camPos[1] = crossSection.yCenter + cam.camZ[1] * distance;
        cam.camPos[2] = crossSection.zCenter + cam.camZ[2] * distance;
        view->frontClip = (float)(distance - halfDepth);
        view->backClip = (float)(distance + halfDepth);
        showClip();
        renderPCV(true, false);
    }

    private void openSpaceMouse()
    {
        // If initialisation fails, siHandle stays null and pollSpaceMouse does nothing.
        if (Module1.SiInitialize() != SpwRetVal.SPW_NO_ERROR)
            return;

        siData = (SiOpenData*)Module1.@new((ulong)sizeof(SiOpenData));
        Module1.SiOpenWinInit(siData, (HWND__*)Handle);
        // The name is a null-terminated byte string, as the native call expects.
        var name = stackalloc sbyte[] { (sbyte)'T', (sbyte)'S', 0 };
        siHandle = Module1.SiOpen(name, 0, null, 0, siData);
        if (siHandle != null)
            return;

        // The data block is allocated with Module1.@new, so it is freed with Module1.delete. It is
        // kept only while a handle is open.
        Module1.delete(siData);
        siData = null;
    }

    // The SpaceMouse's motion events move and turn the active view's camera.
    private void pollSpaceMouse()
    {
        if (siHandle == null)
            return;

        SiGetEventData eventData;
        SiSpwEvent motion;
        var moved = false;
        Module1.SiGetEventWinInit(&eventData, 0, 0, 0);
        // Drains all pending events on each call, then renders once at the end.
        while (Module1.SiGetEvent(siHandle, 0, &eventData, &motion) == SpwRetVal.SI_IS_EVENT)
        {
            // Only events whose type is 1 move the camera.
            if (motion.type != 1)
                continue;

            var step = metresPerPixel();
            // Translation is scaled by metres per pixel, as in a mouse pan. Rotation uses 0.05 per
            // unit.
            pcvPanelActive.camera.move(motion.mData[0] * step, motion.mData[1] * step, motion.mData[2] * step);
            camera.turn(motion.mData[3] * 0.05, motion.mData[4] * 0.05, motion.mData[5] * 0.05, lockHorizon);
            moved = true;
        }

        if (moved)
            renderPCV(true, false);
    }
}
