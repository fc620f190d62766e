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
        int num = this.currentPhase;
        bool flag = num < 9;
        if (flag)
        {
            this.currentPhase = num + 1;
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
        if (this.oglCursorProgram != 0u)
        {
            Module1.glLineWidth(6f);
            Module1.glDrawArrays(3u, 0, 2);
            Module1.glDrawArrays(3u, 2, 2);
            Module1.glDrawArrays(5u, 6, 44);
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
        bool flag = analgyph;
        if (flag)
        {
            this.vertexShaderSrc = Module1.shapeAnaglyphVertexShader;
            this.geometryShaderSrc = (sbyte*)null;
            this.fragmentShaderSrc = Module1.shapeAnaglyphFragmentShader;
        }
        else
        {
            this.vertexShaderSrc = Module1.shapeVertexShader;
            this.geometryShaderSrc = (sbyte*)null;
            this.fragmentShaderSrc = Module1.shapeFragmentShader;
        }
        this.vertex_data = null;
        this.alloc_cnt = 0;
        this.vertex_cnt = 0;
        this.color_data = null;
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

    public Point3Dm[] digiPoints;

    public unsafe glm.detail.mat3* camR;

    public Point3Dm s1;

    public Point3Dm s2;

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
        this.addDigitizedPoint(point, color);
        Point3Dm[] array = this.digiPoints;
        int num = array.Length;
        Point3Dm point3Dm = array[num - 1];
        int num2 = num - 2;
        bool flag = num2 >= index;
        if (flag)
        {
            do
            {
                array = this.digiPoints;
                array[num2 + 1] = array[num2];
                num2--;
            }
            while (num2 >= index);
        }
        this.digiPoints[index] = point3Dm;
    }

    public unsafe void addDigitizedPoint(Point3Dd* point, uint color)
    {
        int num = this.digiPoints.Length;
        Array.Resize<Point3Dm>(ref this.digiPoints, num + 1);
        this.digiPoints[num] = new Point3Dm(point, color);
        this.rangePoint(point);
    }

    public unsafe void addDigitizedPointBuffer(Point3Dd* point, uint color)
    {
        int num = this.digiPoints.Length;
        bool flag = num < this.validArrayLength + 1;
        if (flag)
        {
            Array.Resize<Point3Dm>(ref this.digiPoints, (num + 1) * 2);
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
        bool result = true;
        float num = 1E+09f;
        int num2 = 0;
        int num3 = 0;
        Point3Dm[] array = this.digiPoints;
        int num4 = array.Length;
        bool flag = 0 < num4;
        if (flag)
        {
            checked
            {
                float num5 = (float)((double)x);
                float num6 = (float)((double)y);
                int thinnerConstant = this.thinnerConstant;
                do
                {
                    Point3Dm point3Dm = array[num3];
                    float num7 = (float)((double)(float)((point3Dm.xr + point3Dm.xl) / 2) - (double)num5);
                    float num8 = (float)((double)(float)point3Dm.ylr - (double)num6);
                    double num10 = (double)num8;
                    double num11 = (double)num7;
                    float num9 = (float)(num11 * num11 + num10 * num10);
                    bool flag2 = (double)num9 < (double)num;
                    if (flag2)
                    {
                        num = num9;
                        num2 = num3;
                    }
                    num3 += thinnerConstant;
                }
                while (num3 < num4);
            }
        }
        this.cursorPointIndex = num2;
        this.cursorPointScore = num;
        this.isCursorOnList = false;
        return result;
    }

    public void clear()
    {
        this.digiPoints = new Point3Dm[0];
        this.isCursorOnList = false;
    }

    public unsafe void drag(Point3Dd* point)
    {
        Point3Dm[] array = this.digiPoints;
        int num = this.cursorPointIndex;
        bool flag = num < array.Length;
        if (flag)
        {
            uint color = array[num].color;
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
        int num = this.cursorPointIndex;
        int num2 = this.digiPoints.Length - 1;
        bool flag = num < num2;
        if (flag)
        {
            do
            {
                Point3Dm[] array = this.digiPoints;
                int num3 = checked(num + 1);
                array[num] = array[num3];
                num = num3;
            }
            while (num < this.digiPoints.Length - 1);
        }
        Array.Resize<Point3Dm>(ref this.digiPoints, this.digiPoints.Length - 1);
        this.isCursorOnList = false;
    }

    public float getShapeTriangleSize()
    {
        Point3Dm[] array = this.digiPoints;
        bool flag = array.Length < 12;
        float result;
        if (flag)
        {
            result = 0f;
        }
        else
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            checked
            {
                for (int i = 2; i < 14; i += 3)
                {
                    Point3Dm point3Dm = array[i - 2];
                    Point3Dm point3Dm2 = array[i - 1];
                    Point3Dm point3Dm3 = array[i];
                    num += (double)(Math.Abs(point3Dm.x - point3Dm2.x) + Math.Abs(point3Dm2.x - point3Dm3.x) + Math.Abs(point3Dm3.x - point3Dm.x));
                    num2 += (double)(Math.Abs(point3Dm.y - point3Dm2.y) + Math.Abs(point3Dm2.y - point3Dm3.y) + Math.Abs(point3Dm3.y - point3Dm.y));
                    num3 += (double)(Math.Abs(point3Dm.z - point3Dm2.z) + Math.Abs(point3Dm2.z - point3Dm3.z) + Math.Abs(point3Dm3.z - point3Dm.z));
                }
                double num4 = num2 + num + num3;
                bool flag2 = num4 > 4.0;
                if (flag2)
                {
                    num4 = 4.0;
                }
                result = (float)((4.0 - num4) * 0.25);
            }
        }
        return result;
    }

    public bool isInsideBoundingBox(AfterDraw bb)
    {
        bool flag = bb == null;
        bool result;
        if (flag)
        {
            result = true;
        }
        else
        {
            bool flag2 = bb.digiPoints.Length <= 1;
            if (flag2)
            {
                result = true;
            }
            else
            {
                bool flag3 = this.xMax <= bb.xMax && this.xMin >= bb.xMin && this.yMax <= bb.yMax && this.yMin >= bb.yMin;
                result = flag3;
            }
        }
        return result;
    }

    public unsafe void setCameraLock_horizontalCrossSection(Point3Dd* camera, float* rotMatrix, double eyeDistance, double zoomScale, double aspectRatio_ivsj, double frontClip, double rearClip)
    {
        Glm2Managed.getRotMatrix((glm.detail.mat3*)this.camR, rotMatrix);
        this.adjustCameraLock_horizontalCrossSection(eyeDistance, zoomScale, aspectRatio_ivsj, frontClip, rearClip);
        this.lockType = 1;
        this.isCameraLocked = true;
    }

    public void setColor(uint color)
    {
        Point3Dm[] array = this.digiPoints;
        int num = checked(array.Length);
        for (int i = 0; i < num; i++)
        {
            array[i].color = color;
        }
    }

    public static AfterDraw[] removeShapesOutsideShape(AfterDraw[] src, AfterDraw boundingShape)
    {
        int num = src.Length;
        AfterDraw[] array = new AfterDraw[num];
        int num2 = 0;
        int num3 = 0;
        while (num3 < num)
        {
            bool flag = src[num3].isInsideBoundingBox(boundingShape);
            if (flag)
            {
                array[num2] = src[num3];
                num2++;
            }
            num3++;
        }
        Array.Resize<AfterDraw>(ref array, num2);
        return array;
    }
}
public partial class Glm2Managed
{
}
namespace glm.detail
{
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
        bool result = (tgt & bitMaskValue) > 0u;
        return result;
    }

    public unsafe static void setBitMask(uint* tgt, uint bitMaskValue, bool enable)
    {
        bool flag = enable;
        if (flag)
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
        float num = (float)(*red);
        float num2 = (float)(*green);
        float num3 = (float)(*blue);
        float num4 = num2 + num + num3;
        float num5;
        bool flag = num4 == 0f;
        if (flag)
        {
            num5 = 1f;
        }
        else
        {
            num5 = Module1.sqrtf((float)(765.0 / (double)num4));
        }
        float num6 = (float)((double)num * (double)num5);
        float num7 = (float)((double)num2 * (double)num5);
        float num8 = (float)((double)num3 * (double)num5);
        bool flag2 = num6 > 255f;
        if (flag2)
        {
            num6 = 255f;
        }
        bool flag3 = num7 > 255f;
        if (flag3)
        {
            num7 = 255f;
        }
        bool flag4 = num8 > 255f;
        if (flag4)
        {
            num8 = 255f;
        }
        *red = (uint)((double)num6);
        *green = (uint)((double)num7);
        *blue = (uint)((double)num8);
    }

    public unsafe static void getColorComponentsF(float* alpha, float* red, float* green, float* blue, uint color)
    {
        *alpha = (float)(color >> 24) / 255f;
        *red = (float)(color >> 16 & 255u) / 255f;
        *green = (float)(color >> 8 & 255u) / 255f;
        *blue = (float)(color & 255u) / 255f;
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
