/*
 * Holds the data and helpers for interactive 3D shape digitizing. CommandState tracks a command's
 * phase, and StereoCursor with its two plane subclasses issues OpenGL draw calls over fixed vertex
 * ranges of its buffers. AfterDraw owns a growing array of Point3Dm and supports appending,
 * inserting, dragging and removing points. It also picks the point nearest a screen position,
 * scores shape size from its first four triangles and filters shapes by x/y extents. Utility
 * supplies bit-mask, ARGB colour, grid-rounding and Euler-angle helpers that work through
 * pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using glm.detail;
public class TrjPosition
{
    public double x;

    public double y;

    public double z;

    public double h;

    public double r;

    public double p;

    public double pos;
}
public class CommandState
{
    public unsafe Command* cmd;

    public unsafe Point3Dd* dataPoint;

    public int currentPhase;

    public bool isActive;

    public void restartCommand()
    {
        this.currentPhase = 0;
    }

    public void incrementPhase()
    {
        // The phase is capped at 9, so extra calls past that leave it at 9. restartCommand resets
        // only the phase and clearCommand only isActive, so a full reset needs both.
        if (this.currentPhase < 9)
        {
            this.currentPhase++;
        }
    }

    public void clearCommand()
    {
        this.isActive = false;
    }

    public AfterDraw[] getDynamics()
    {
        return null;
    }
}
public class StereoCursor
{
    public virtual unsafe void updateVertex(SnapMouse* snap)
    {
    }

    public virtual void draw(bool firstIteration)
    {
        // Mode 0 is GL_POINTS in OpenGL, so the base cursor draws all vertex_cnt vertices as
        // points.
        Module1.glDrawArrays(0u, 0, this.vertex_cnt);
    }

    public unsafe sbyte* vertexShaderSrc;

    public unsafe sbyte* geometryShaderSrc;

    public unsafe sbyte* fragmentShaderSrc;

    public int vertex_cnt;

    public unsafe float* vertex_data;

    public unsafe float* color_data;

    public uint oglVertexBuffer;

    public uint oglColorBuffer;

    public uint oglCursorProgram;

    public int cursorDisplayType;

    public int cursorDisplayFlags;

    public int cursorMode;
}
public class Cursor2xPlane : StereoCursor
{
    public int pointsCnt;

    public override void draw(bool firstIteration)
    {
        // A program name of 0 means no shader program exists, so nothing is drawn until one has
        // been built.
        if (this.oglCursorProgram != 0u)
        {
            Module1.glLineWidth(6f);
            // Modes 3 and 5 are GL_LINE_STRIP and GL_TRIANGLE_STRIP. The buffer layout is two
            // 2-vertex lines (0–1, 2–3), a 44-vertex strip from vertex 6, then pointsCnt points
            // from vertex 52. Vertices 4–5 and 50–51 are not drawn here.
            Module1.glDrawArrays(3u, 0, 2);
            Module1.glDrawArrays(3u, 2, 2);
            Module1.glDrawArrays(5u, 6, 44);
            // The 8-pixel points are drawn only when the caller passes firstIteration, so later
            // passes show lines and strip only.
            if (firstIteration)
            {
                Module1.glPointSize(8f);
                Module1.glDrawArrays(0u, 52, this.pointsCnt);
            }
        }
    }
}
public class CursorPlane : StereoCursor
{
    public int pointsCnt;

    public override void draw(bool firstIteration)
    {
        if (this.oglCursorProgram != 0u)
        {
            Module1.glLineWidth(6f);
            Module1.glDrawArrays(3u, 0, 2);
            Module1.glDrawArrays(3u, 2, 2);
            // Unlike Cursor2xPlane, the strip starts right after the two lines at vertex 4 and
            // ends at 47, so the points begin at 48.
            Module1.glDrawArrays(5u, 4, 44);
            if (firstIteration)
            {
                Module1.glPointSize(8f);
                Module1.glDrawArrays(0u, 48, this.pointsCnt);
            }
        }
    }
}
public class ActiveShape
{
    public unsafe void init(bool analgyph)
    {
        if (analgyph)
        {
            this.vertexShaderSrc = Module1.shapeAnaglyphVertexShader;
            this.geometryShaderSrc = null;
            this.fragmentShaderSrc = Module1.shapeAnaglyphFragmentShader;
        }
        else
        {
            this.vertexShaderSrc = Module1.shapeVertexShader;
            this.geometryShaderSrc = null;
            this.fragmentShaderSrc = Module1.shapeFragmentShader;
        }
        this.vertex_data = null;
        this.alloc_cnt = 0;
        this.vertex_cnt = 0;
        this.color_data = null;
        // Requests 120 bytes and records room for 10 entries, i.e. 12 bytes or three ints per
        // entry, while vertex_cnt stays 0 until data is added.
        this.vertex_data = (int*)Module1.@new(120uL);
        this.vertex_cnt = 0;
        this.alloc_cnt = 10;
    }

    public unsafe sbyte* vertexShaderSrc;

    public unsafe sbyte* geometryShaderSrc;

    public unsafe sbyte* fragmentShaderSrc;

    public int vertex_cnt;

    public int alloc_cnt;

    public unsafe int* vertex_data;

    public unsafe float* color_data;

    public uint oglVertexBuffer;

    public uint oglColorBuffer;

    public uint oglProgram;
}
public partial class AfterDraw : IDisposable
{
    public bool isDragging;

    public bool isCursorOnList;

    public bool isReference;

    public bool isChain;

    public bool isClosed;

    public bool isCameraLocked;

    public int lockType;

    public ShapeType type;

    public int cursorPointIndex;

    public int thinnerConstant;

    public int partCnt;

    public double dimension_m;

    public double xMin;

    public double yMin;

    public double zMin;

    public double xMax;

    public double yMax;

    public double zMax;

    public double xCenter;

    public double yCenter;

    public double zCenter;

    public float cursorPointScore;

    public int validArrayLength;

    /// <summary>
    /// Filled to its full Length by the add, insert and remove methods. addDigitizedPointBuffer
    /// instead grows it with spare slots and counts filled ones in validArrayLength.
    /// </summary>
    public Point3Dm[] digiPoints;

    public unsafe glm.detail.mat3* camR;

    public Point3Dm s1;

    public Point3Dm s2;

    /// <summary>
    /// Releases the native camR matrix. It runs only through Dispose(true), not from a finalizer.
    /// </summary>
    private unsafe void _Finalize()
    {
        Module1.delete((void*)this.camR);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            this._Finalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    public unsafe void insertDigitizedPoint(Point3Dd* point, uint color, int index)
    {
        // Appends first, then shifts the tail right to open the slot. Example: [A,B,C] with index
        // 1 becomes [A,B,C,P], then C moves to 3 and B to 2, then P lands at 1, giving [A,P,B,C].
        // Index must lie in 0..old count; the old count leaves P at the end.
        this.addDigitizedPoint(point, color);
        int count = this.digiPoints.Length;
        Point3Dm inserted = this.digiPoints[count - 1];
        int i = count - 2;
        if (i >= index)
        {
            do
            {
                this.digiPoints[i + 1] = this.digiPoints[i];
                i--;
            }
            while (i >= index);
        }
        this.digiPoints[index] = inserted;
    }

    public unsafe void addDigitizedPoint(Point3Dd* point, uint color)
    {
        int count = this.digiPoints.Length;
        // Grows by exactly one element per call, so each append copies the whole array.
        Array.Resize<Point3Dm>(ref this.digiPoints, count + 1);
        this.digiPoints[count] = new Point3Dm(point, color);
        this.rangePoint(point);
    }

    public unsafe void addDigitizedPointBuffer(Point3Dd* point, uint color)
    {
        int length = this.digiPoints.Length;
        // Doubles capacity plus two when full. Lengths 0, 2, 6, 14 follow, so appends are
        // amortised and validArrayLength marks where the next point goes.
        if (length < this.validArrayLength + 1)
        {
            Array.Resize<Point3Dm>(ref this.digiPoints, (length + 1) * 2);
        }
        this.digiPoints[this.validArrayLength] = new Point3Dm(point, color);
        this.validArrayLength++;
        this.rangePoint(point);
    }

    public void insertBreak()
    {
        this.partCnt++;
    }

    public bool checkCursorOnListProjection(int x, int y)
    {
        // Starts from 1e9, so with no points the index stays 0 and the score 1e9.
        float bestScore = 1E+09f;
        int bestIndex = 0;
        int i = 0;
        Point3Dm[] points = this.digiPoints;
        if (0 < points.Length)
        {
            checked
            {
                float cursorX = x;
                float cursorY = y;
                do
                {
                    Point3Dm point = points[i];
                    // The score is the squared screen distance from the cursor to the point's
                    // left/right x midpoint and ylr row.
                    float dx = (point.xr + point.xl) / 2 - cursorX;
                    float dy = point.ylr - cursorY;
                    float score = (float)((double)dx * dx + (double)dy * dy);
                    if (score < bestScore)
                    {
                        bestScore = score;
                        bestIndex = i;
                    }
                    // Only every thinnerConstant-th point is tested. With 3, indices 0, 3, 6 … are
                    // checked. The checked block makes an overflow here throw instead of wrapping.
                    i += this.thinnerConstant;
                }
                while (i < points.Length);
            }
        }
        this.cursorPointIndex = bestIndex;
        this.cursorPointScore = bestScore;
        this.isCursorOnList = false;
        return true;
    }

    public void clear()
    {
        this.digiPoints = new Point3Dm[0];
        this.isCursorOnList = false;
    }

    public unsafe void drag(Point3Dd* point)
    {
        // An out-of-range index leaves the points untouched but still marks dragging. The replaced
        // point keeps its old colour.
        if (this.cursorPointIndex < this.digiPoints.Length)
        {
            uint color = this.digiPoints[this.cursorPointIndex].color;
            this.digiPoints[this.cursorPointIndex] = new Point3Dm(point, color);
        }
        this.isDragging = true;
    }

    public void drop()
    {
        this.isDragging = false;
    }

    public void removePoint()
    {
        int i = this.cursorPointIndex;
        // Shifts every later point left by one over cursorPointIndex, then drops the last slot.
        // The array must hold at least one point, or Array.Resize gets a negative length and
        // throws.
        if (i < this.digiPoints.Length - 1)
        {
            do
            {
                this.digiPoints[i] = this.digiPoints[i + 1];
                i++;
            }
            while (i < this.digiPoints.Length - 1);
        }
        Array.Resize<Point3Dm>(ref this.digiPoints, this.digiPoints.Length - 1);
        this.isCursorOnList = false;
    }

    public float getShapeTriangleSize()
    {
        Point3Dm[] points = this.digiPoints;
        float result;
        // Needs 12 points because the loop reads the first twelve as four triangles: (0,1,2),
        // (3,4,5), (6,7,8) and (9,10,11).
        if (points.Length < 12)
        {
            result = 0f;
        }
        else
        {
            double sumX = 0.0;
            double sumY = 0.0;
            double sumZ = 0.0;
            checked
            {
                for (int i = 2; i < 14; i += 3)
                {
                    Point3Dm a = points[i - 2];
                    Point3Dm b = points[i - 1];
                    Point3Dm c = points[i];
                    // Each triangle adds the per-axis absolute edge differences, a Manhattan-style
                    // perimeter, summed separately for x, y and z.
                    sumX += Math.Abs(a.x - b.x) + Math.Abs(b.x - c.x) + Math.Abs(c.x - a.x);
                    sumY += Math.Abs(a.y - b.y) + Math.Abs(b.y - c.y) + Math.Abs(c.y - a.y);
                    sumZ += Math.Abs(a.z - b.z) + Math.Abs(b.z - c.z) + Math.Abs(c.z - a.z);
                }
                double sum = sumY + sumX + sumZ;
                // The total is clamped to 4 and mapped to (4 − sum) / 4. Coincident points give 1,
                // a sum of 1 gives 0.75, and any sum of 4 or more gives 0.
                if (sum > 4.0)
                {
                    sum = 4.0;
                }
                result = (float)((4.0 - sum) * 0.25);
            }
        }
        return result;
    }

    public bool isInsideBoundingBox(AfterDraw bb)
    {
        bool result;
        if (bb == null)
        {
            result = true;
        }
        else
        {
            // A null shape or one with at most one point counts as containing everything.
            // Otherwise only x and y extents are compared, inclusively, and z is ignored.
            if (bb.digiPoints.Length <= 1)
            {
                result = true;
            }
            else
            {
                result = this.xMax <= bb.xMax && this.xMin >= bb.xMin && this.yMax <= bb.yMax && this.yMin >= bb.yMin;
            }
        }
        return result;
    }

    public unsafe void setCameraLock_horizontalCrossSection(Point3Dd* camera, float* rotMatrix, double eyeDistance, double zoomScale, double aspectRatio_ivsj, double frontClip, double rearClip)
    {
        // The rotation is copied into camR before adjusting, so the adjustment works with the new
        // matrix; lockType 1 is set afterwards.
        Glm2Managed.getRotMatrix(this.camR, rotMatrix);
        this.adjustCameraLock_horizontalCrossSection(eyeDistance, zoomScale, aspectRatio_ivsj, frontClip, rearClip);
        this.lockType = 1;
        this.isCameraLocked = true;
    }

    public void setColor(uint color)
    {
        Point3Dm[] points = this.digiPoints;
        for (int i = 0; i < points.Length; i++)
        {
            points[i].color = color;
        }
    }

    public static AfterDraw[] removeShapesOutsideShape(AfterDraw[] src, AfterDraw boundingShape)
    {
        // Sized for the worst case, filled in source order with shapes passing
        // isInsideBoundingBox, then trimmed. A null boundingShape keeps every shape.
        AfterDraw[] inside = new AfterDraw[src.Length];
        int insideCnt = 0;
        int i = 0;
        while (i < src.Length)
        {
            if (src[i].isInsideBoundingBox(boundingShape))
            {
                inside[insideCnt] = src[i];
                insideCnt++;
            }
            i++;
        }
        Array.Resize<AfterDraw>(ref inside, insideCnt);
        return inside;
    }
}
public partial class Glm2Managed
{
}
namespace glm.detail
{
    /// <summary>
    /// A 128-byte native C++ value. Only the first eight bytes are named, and copies go through
    /// op_Assign to Module1.assign.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 128), UnsafeValueType, NativeCppClass]
    public struct q
    {
        private long storage;

        [SpecialName]
        public static unsafe void op_Assign(q* target, q* source)
        {
            Module1.assign(target, source);
        }
    }
}
internal class Utility
{
    public static bool getBitMask(uint tgt, uint bitMaskValue)
    {
        // True when the two values share any set bit, not only when all mask bits are set.
        return (tgt & bitMaskValue) > 0u;
    }

    public unsafe static void setBitMask(uint* tgt, uint bitMaskValue, bool enable)
    {
        if (enable)
        {
            *tgt |= bitMaskValue;
        }
        else
        {
            *tgt &= ~bitMaskValue;
        }
    }

    public unsafe static void getPrimaryColor(uint* red, uint* green, uint* blue)
    {
        float r = *red;
        float g = *green;
        float b = *blue;
        float sum = g + r + b;
        float scale;
        if (sum == 0f)
        {
            scale = 1f;
        }
        else
        {
            // Scales the colour so its component sum moves toward 765 (3 × 255) along a
            // square-root curve. Example: 85,85,85 sums to 255, scale √3 ≈ 1.732, giving 147 each.
            // An all-zero colour keeps scale 1 and stays black.
            scale = Module1.sqrtf((float)(765.0 / sum));
        }
        float scaledRed = r * scale;
        float scaledGreen = g * scale;
        float scaledBlue = b * scale;
        // Each channel is clamped to 255 separately, so a dominant channel saturates while the
        // others keep their scaled values.
        if (scaledRed > 255f)
        {
            scaledRed = 255f;
        }
        if (scaledGreen > 255f)
        {
            scaledGreen = 255f;
        }
        if (scaledBlue > 255f)
        {
            scaledBlue = 255f;
        }
        *red = (uint)scaledRed;
        *green = (uint)scaledGreen;
        *blue = (uint)scaledBlue;
    }

    /// <summary>
    /// Reads the colour as ARGB with alpha in the top byte. Example: 0xFF8040C0 gives alpha 1, red
    /// 128/255 ≈ 0.502, green 64/255 ≈ 0.251 and blue 192/255 ≈ 0.753.
    /// </summary>
    public unsafe static void getColorComponentsF(float* alpha, float* red, float* green, float* blue, uint color)
    {
        *alpha = (color >> 24) / 255f;
        *red = (color >> 16 & 255u) / 255f;
        *green = (color >> 8 & 255u) / 255f;
        *blue = (color & 255u) / 255f;
    }

    public unsafe static void getColorComponents(uint* alpha, uint* red, uint* green, uint* blue, uint color)
    {
        *alpha = color >> 24;
        *red = (color >> 16 & 255u);
        *green = (color >> 8 & 255u);
        *blue = (color & 255u);
    }

    public unsafe static void getIntegerPoint(Point3Di* dst, Point3Dd* src, Point3Dd* offsets, Point3Dd* scales)
    {
        // Converts to grid units by subtracting the offset and dividing by the scale. Math.Round
        // defaults to rounding halves to even, so 2.5 becomes 2. Example: x 10.5, offset 0.5,
        // scale 0.25 gives 40.
        dst->x = (int)Math.Round((src->x - offsets->x) / scales->x);
        dst->y = (int)Math.Round((src->y - offsets->y) / scales->y);
        dst->z = (int)Math.Round((src->z - offsets->z) / scales->z);
    }

    public unsafe static void getEulerAngles(double* head, double* pitch, double* roll, double r11, double r21, double r31, double r32, double r33)
    {
        *head = Math.Atan2(r21, r11);
        *pitch = -Math.Asin(r31);
        *roll = Math.Atan2(r32, r33);
    }
}
