using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

public partial class HighResolutionImage
{
    // Renders the view through the engine at width x height, with the same field of view, into a new
    // buffer and saves it as the next numbered image in the record folder. Returns the file's path.
    public unsafe string createHighResImage(uint height, uint width, ProjectionImageData* view)
    {
        // This method takes height before width, while renderImage takes width first.
        var image = renderImage(view, (int)width, (int)height);
        Directory.CreateDirectory(recordDir);
        // The folder is created if it is missing. The counter advances before the save: 7 gives
        // hires_00007.png.
        var path = Path.Combine(recordDir, $"hires_{recordCounter++:D5}.png");
        savePng(image, (int)width, (int)height, false, path);
        return path;
    }

    // ARGB pixels saved as a PNG file; bottomUp when the first row is the image's bottom (as GL reads it)
    public static void savePng(int[] pixels, int width, int height, bool bottomUp, string path)
    {
        using var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
        // Rows are copied one at a time at the bitmap's Stride; with bottomUp they are taken from
        // the last row first.
        for (var j = 0; j < height; j++)
            Marshal.Copy(pixels, (bottomUp ? height - 1 - j : j) * width, data.Scan0 + j * data.Stride, width);
        bitmap.UnlockBits(data);
        bitmap.Save(path, ImageFormat.Png);
    }

    // the view rendered by the engine at another size, as ARGB pixels, top row first
    public static unsafe int[] renderImage(ProjectionImageData* view, int width, int height)
    {
        var pixels = width * height;
        // A copy of the struct, so the view's own buffers and settings stay untouched.
        var hires = *view;
        // Only the width sets the factor, so zoom and scale keep the horizontal field of view: 800
        // to 3200 gives 4.
        var factor = (float)width / view->iSize;
        hires.iSize = width;
        hires.jSize = height;
        hires.zoom *= factor;
        hires.scale *= factor;
        // the engine draws a point at least a pixel wide, in whole pixels: the factor applies to the size the
        // view draws, rounded up so that no point shows smaller than in the view
        hires.pointSize = (float)Math.Ceiling(Math.Max(1f, view->pointSize) * factor);
        // A single mono image; imageRight stays null.
        hires.stereo = 0;
        // Colour, depth and index take 4 bytes a pixel each: 3200 x 2400 needs about 92 MB of
        // native memory before the managed copy.
        hires.image = (uint*)Marshal.AllocHGlobal(pixels * 4);
        hires.imageRight = null;
        hires.depth = (float*)Marshal.AllocHGlobal(pixels * 4);
        hires.pointIndex = (int*)Marshal.AllocHGlobal(pixels * 4);
        _ = Module1.pcvSetView(&hires);
        var result = new int[pixels];
        Marshal.Copy((IntPtr)hires.image, result, 0, pixels);
        // The native buffers are freed once copied.
        Marshal.FreeHGlobal((IntPtr)hires.image);
        Marshal.FreeHGlobal((IntPtr)hires.depth);
        Marshal.FreeHGlobal((IntPtr)hires.pointIndex);
        return result;
    }
}
