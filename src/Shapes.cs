using System;
using System.Runtime.InteropServices;

public enum ShapeType
{
    ST_POINT,
    ST_LINE,
    ST_LINE_CLOSED,
    ST_POLYGON
}

public enum DigitizeMode
{
    SINGLE_POINT,
    MULTI_POINT
}

public struct Command
{
}

// A digitized point: its place, colour and where it was last drawn on the screen (left/right eye x, y).
public struct Point3Dm
{
    public double x;
    public double y;
    public double z;
    public uint color;
    public int xl;
    public int xr;
    public int ylr;

    /// <summary>
    /// Screen positions stay 0 until the point is drawn.
    /// </summary>
    public unsafe Point3Dm(Point3Dd* point, uint color)
    {
        x = point->x;
        y = point->y;
        z = point->z;
        this.color = color;
        xl = xr = ylr = 0;
    }
}

namespace glm.detail
{
    // glm's 3x3 float matrix, rows as in the cameras' rotMatrix
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct mat3
    {
        public fixed float m[9];
    }
}

public partial class AfterDraw
{
    public unsafe AfterDraw(bool isChain)
    {
        this.isChain = isChain;
        digiPoints = new Point3Dm[0];
        thinnerConstant = 1;
        type = isChain ? ShapeType.ST_LINE : ShapeType.ST_POINT;
        // camR lives in memory from Module1.@new, sized for one mat3.
        camR = (glm.detail.mat3*)Module1.@new((ulong)sizeof(glm.detail.mat3));
        for (var i = 0; i < 9; i++)
            camR->m[i] = i % 4 == 0 ? 1f : 0f;
    }

    // Keeps the shape's range and centre, and the section from its first to its last point with the
    // rotation that looks across it: x along the section, y up, z towards the viewer.
    public unsafe void rangePoint(Point3Dd* point)
    {
        // validArrayLength counts when it is positive. Otherwise the whole array counts.
        var count = validArrayLength > 0 ? validArrayLength : digiPoints.Length;
        // With at most one point, the range restarts at this point, so values from an earlier
        // shape do not carry over.
        if (count <= 1)
        {
            xMin = xMax = point->x;
            yMin = yMax = point->y;
            zMin = zMax = point->z;
        }

        xMin = Math.Min(xMin, point->x);
        yMin = Math.Min(yMin, point->y);
        zMin = Math.Min(zMin, point->z);
        xMax = Math.Max(xMax, point->x);
        yMax = Math.Max(yMax, point->y);
        zMax = Math.Max(zMax, point->z);
        xCenter = (xMin + xMax) * 0.5;
        yCenter = (yMin + yMax) * 0.5;
        zCenter = (zMin + zMax) * 0.5;
        // A section needs two points.
        if (count < 2)
            return;

        s1 = digiPoints[0];
        s2 = digiPoints[count - 1];
        var dx = s2.x - s1.x;
        var dy = s2.y - s1.y;
        var length = Math.Sqrt(dx * dx + dy * dy);
        // When the first and last points share x and y, the rotation stays as it was.
        if (length < 1e-9)
            return;

        dx /= length;
        dy /= length;
        // The rows are (dx, dy, 0), (0, 0, 1) and (dy, -dx, 0). A section along +x gives (1,0,0),
        // (0,0,1) and (0,-1,0).
        float[] rows = { (float)dx, (float)dy, 0f, 0f, 0f, 1f, (float)dy, (float)-dx, 0f };
        for (var i = 0; i < 9; i++)
            camR->m[i] = rows[i];
    }

    // The camera distance from the section's centre at which the whole section fills the view's width,
    // kept in dimension_m; the clips are the section's depth in front of and behind it.
    public void adjustCameraLock_horizontalCrossSection(double eyeDistance, double zoomScale, double aspectRatio_ivsj, double frontClip, double rearClip)
    {
        var dx = s2.x - s1.x;
        var dy = s2.y - s1.y;
        var halfLength = Math.Sqrt(dx * dx + dy * dy) * 0.5;
        // The height is scaled by the aspect ratio so that it compares with the half width.
        var halfHeight = (zMax - zMin) * 0.5 * aspectRatio_ivsj;
        // For a section 100 m long, 10 m high, aspect 1.5 and zoom 1: max(50, 7.5) * 1.1 = 55. The
        // result is never less than eyeDistance + frontClip + rearClip.
        dimension_m = Math.Max(Math.Max(halfLength, halfHeight) * 1.1 * zoomScale, eyeDistance + frontClip + rearClip);
        xCenter = (s1.x + s2.x) * 0.5;
        yCenter = (s1.y + s2.y) * 0.5;
        // The centre moves to the section's midpoint and replaces the range's centre.
        zCenter = (s1.z + s2.z) * 0.5;
    }
}

public partial class Glm2Managed
{
    public static unsafe void getRotMatrix(glm.detail.mat3* m, float* rotMatrix)
    {
        // Elements are copied in the same order, without transposing.
        for (var i = 0; i < 9; i++)
            rotMatrix[i] = m->m[i];
    }
}
