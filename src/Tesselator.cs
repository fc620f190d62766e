using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// A vertex handed through the GLU tessellator: its place, read by glVertex3dv.
[StructLayout(LayoutKind.Sequential)]
public struct TesselationVertex
{
    public double x;
    public double y;
    public double z;
}

// The primitives of one kind (GL_TRIANGLES, _STRIP, _FAN) that the tessellator hands back.
public class TesselationStorage
{
    public List<Point3Dd[]> elems = new();
    private List<Point3Dd> current;

    public void startNewElem() => current = new List<Point3Dd>();

    public unsafe void insertVertex(TesselationVertex* v) => current.Add(new Point3Dd { x = v->x, y = v->y, z = v->z });

    public void endCurrentElem() => elems.Add(current.ToArray());
}

// Splits a filled polygon into triangles through the GLU tessellator (Module1.tess*CB gather them).
public class Tesselator
{
    public const uint GLU_TESS_BEGIN = 100100;
    public const uint GLU_TESS_VERTEX = 100101;
    public const uint GLU_TESS_END = 100102;

    public static Tesselator instance;
    public TesselationStorage[] storage = new TesselationStorage[10];
    public TesselationStorage active;

    private delegate void BeginCB(uint which);
    private unsafe delegate void VertexCB(void* data);
    private delegate void EndCB();

    private static readonly BeginCB beginCB = Module1.tessBeginCB;
    private static readonly unsafe VertexCB vertexCB = Module1.tessVertexCB;
    private static readonly EndCB endCB = Module1.tessEndCB;

    public Tesselator()
    {
        for (var i = 0; i < storage.Length; i++)
            storage[i] = new TesselationStorage();
    }

    // The triangles of the polygon, as (GL primitive, vertices) pairs.
    public static unsafe List<KeyValuePair<uint, Point3Dd[]>> tesselate(Point3Dm[] polygon)
    {
        var result = new List<KeyValuePair<uint, Point3Dd[]>>();
        if (polygon.Length < 3)
            return result;

        instance = new Tesselator();
        var vertices = (TesselationVertex*)Marshal.AllocHGlobal(sizeof(TesselationVertex) * polygon.Length);
        var tess = Module1.gluNewTess();
        Module1.gluTessCallback(tess, GLU_TESS_BEGIN, Marshal.GetFunctionPointerForDelegate(beginCB));
        Module1.gluTessCallback(tess, GLU_TESS_VERTEX, Marshal.GetFunctionPointerForDelegate(vertexCB));
        Module1.gluTessCallback(tess, GLU_TESS_END, Marshal.GetFunctionPointerForDelegate(endCB));
        Module1.gluTessBeginPolygon(tess, null);
        Module1.gluTessBeginContour(tess);
        for (var i = 0; i < polygon.Length; i++)
        {
            vertices[i] = new TesselationVertex { x = polygon[i].x, y = polygon[i].y, z = polygon[i].z };
            Module1.gluTessVertex(tess, (double*)&vertices[i], &vertices[i]);
        }

        Module1.gluTessEndContour(tess);
        Module1.gluTessEndPolygon(tess);
        Module1.gluDeleteTess(tess);
        Marshal.FreeHGlobal((IntPtr)vertices);
        for (var mode = 0; mode < instance.storage.Length; mode++)
            foreach (var elem in instance.storage[mode].elems)
                result.Add(new KeyValuePair<uint, Point3Dd[]>((uint)mode, elem));
        return result;
    }
}
