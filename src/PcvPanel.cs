using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// What a panel hands to the engine: its view and the mouse snap.
public unsafe class RenderParams
{
    public ProjectionImageData* view;
    public SnapMouse* snap;
}

// A view panel: its camera, its engine view with the image buffers, and where its recorded images go.
// It takes the focus under the pointer, so that the wheel and the keys reach the view (Mono sends them to
// the focused control).
public unsafe class PcvPanel : Panel
{
    public DualBufferCamera camera = new();
    public RenderParams rp = new();
    public bool isActive;
    public string recordDir = "";
    public uint recordCounter;
    public readonly int maxWidth;
    public readonly int maxHeight;

    public PcvPanel(int maxWidth, int maxHeight)
    {
        this.maxWidth = maxWidth;
        this.maxHeight = maxHeight;
        // Opaque and AllPaintingInWmPaint skip the background erase. Selectable lets Focus take
        // effect.
        SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
        // This is a long product, so large buffer sizes cannot overflow int. Each buffer is pixels
        // * 4 bytes.
        var pixels = (long)maxWidth * maxHeight;
        var view = (ProjectionImageData*)Marshal.AllocHGlobal(sizeof(ProjectionImageData));
        *view = default;
        // The buffers are allocated once at the largest size. updateSize only clamps the used size
        // and never reallocates.
        view->image = (uint*)Marshal.AllocHGlobal((IntPtr)(pixels * 4));
        view->imageRight = (uint*)Marshal.AllocHGlobal((IntPtr)(pixels * 4));
        view->depth = (float*)Marshal.AllocHGlobal((IntPtr)(pixels * 4));
        view->pointIndex = (int*)Marshal.AllocHGlobal((IntPtr)(pixels * 4));
        for (long i = 0; i < pixels; i++)
        {
            // Unrendered pixels are opaque black, and -1 marks a pixel with no point.
            view->image[i] = view->imageRight[i] = 0xFF000000;
            view->pointIndex[i] = -1;
        }

        // The view starts at most 64 by 64 until updateSize follows the panel.
        view->iSize = Math.Min(maxWidth, 64);
        view->jSize = Math.Min(maxHeight, 64);
        view->perspective = 1;
        view->pointSize = 1.5f;
        view->gammaIntensity = 1;
        // The view starts with the identity rotation.
        view->rotMatrix[0] = view->rotMatrix[4] = view->rotMatrix[8] = 1;
        rp.view = view;
        rp.snap = (SnapMouse*)Marshal.AllocHGlobal(sizeof(SnapMouse));
        *rp.snap = default;
    }

    // the view's image follows the panel, up to the buffers' size
    public void updateSize()
    {
        // The size is never below 1, even for a panel of zero size, and never above the buffers.
        rp.view->iSize = Math.Max(1, Math.Min(ClientSize.Width, maxWidth));
        rp.view->jSize = Math.Max(1, Math.Min(ClientSize.Height, maxHeight));
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        Focus();
        base.OnMouseEnter(e);
    }

    // Mono raises no MouseEnter when a menu or dialog closes over the view, only MouseMove
    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (!Focused)
            Focus();
        base.OnMouseMove(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        Focus();
        base.OnMouseDown(e);
    }

    public void setRecordDir(string dir)
    {
        recordDir = dir;
    }

    public void resetRecordCounter()
    {
        recordCounter = 0;
    }

    public string nextRecordFile()
    {
        Directory.CreateDirectory(recordDir);
        // The counter is used and then advanced, giving "<Name>_00000.png" first. D5 pads to five
        // digits, and more digits follow beyond 99999.
        return Path.Combine(recordDir, $"{Name}_{recordCounter++:D5}.png");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // A null view marks the buffers as freed, so a second Dispose frees nothing twice.
        if (rp.view == null)
            return;

        Marshal.FreeHGlobal((IntPtr)rp.view->image);
        Marshal.FreeHGlobal((IntPtr)rp.view->imageRight);
        Marshal.FreeHGlobal((IntPtr)rp.view->depth);
        Marshal.FreeHGlobal((IntPtr)rp.view->pointIndex);
        Marshal.FreeHGlobal((IntPtr)rp.view);
        Marshal.FreeHGlobal((IntPtr)rp.snap);
        rp.view = null;
    }
}
