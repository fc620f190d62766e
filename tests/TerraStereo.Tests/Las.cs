/*
 * Builds LAS test input from code. Grid lays points out on a square lattice, and Write encodes
 * them as a LAS 1.2 file with a 227-byte header and no variable-length records. TwoBlockProject
 * writes two such blocks plus a project text file that names them with their bounds. Coordinates
 * are stored as integers in thousandths of a unit from each file's own minimum corner, so values
 * with at most three decimals come back unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TerraStereo.Tests;

public struct LasPoint
{
    public double X, Y, Z, Time;
    /// <summary>
    /// R, G and B are written only for formats 2 and 3, and Time only for formats 1 and 3.
    /// </summary>
    public ushort Intensity, Source, R, G, B;
    public byte Class;
}

// Writes small LAS 1.2 blocks and TerraScan projects for the tests.
public static class Las
{
    public static void Write(string path, IList<LasPoint> points, byte format = 3)
    {
        // Record length for point formats 0 to 3 is 20 base bytes, plus 8 for GPS time, 6 for RGB,
        // or both; a format above 3 throws IndexOutOfRangeException here.
        var length = new[] { 20, 28, 26, 34 }[format];
        // With no points, min stays at MaxValue and max at MinValue, and those values are written
        // into the header as the bounds.
        double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
        double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
        foreach (var p in points)
        {
            minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
            minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
            minZ = Math.Min(minZ, p.Z); maxZ = Math.Max(maxZ, p.Z);
        }

        using var w = new BinaryWriter(File.Create(path));
        w.Write(Encoding.ASCII.GetBytes("LASF"));
        // File source id, global encoding and project GUID, all zero.
        w.Write(new byte[20]);
        w.Write((byte)1);
        w.Write((byte)2);
        // System identifier and generating software, 32 bytes each, left zero.
        w.Write(new byte[64]);
        w.Write((ushort)1);
        w.Write((ushort)2024);
        // Header size and offset to point data are both 227, since there are no variable-length
        // records between them.
        w.Write((ushort)227);
        w.Write(227u);
        w.Write(0u);
        w.Write(format);
        w.Write((ushort)length);
        w.Write((uint)points.Count);
        // Five point counts by return, left zero.
        w.Write(new byte[20]);
        // Scale 0.001 on each axis, offsets at the minimum corner, then the bounds in LAS order:
        // max X, min X, max Y, min Y, max Z, min Z.
        foreach (var v in new[] { 0.001, 0.001, 0.001, minX, minY, minZ, maxX, minX, maxY, minY, maxZ, minZ })
            w.Write(v);
        foreach (var p in points)
        {
            // Example: X 1020.5 in a block whose minimum is 1000 is stored as 20500.
            w.Write((int)Math.Round((p.X - minX) / 0.001));
            w.Write((int)Math.Round((p.Y - minY) / 0.001));
            w.Write((int)Math.Round((p.Z - minZ) / 0.001));
            w.Write(p.Intensity);
            // Return bit field byte, then classification, scan angle and user data.
            w.Write((byte)1);
            w.Write(p.Class);
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write(p.Source);
            if (format == 1 || format == 3)
                w.Write(p.Time);
            if (format >= 2)
            {
                w.Write(p.R);
                w.Write(p.G);
                w.Write(p.B);
            }
        }
    }

    // a square grid of points from (x0, y0), size metres wide, step apart; each point's values from f
    public static List<LasPoint> Grid(double x0, double y0, double size, double step, Func<double, double, LasPoint> f)
    {
        var points = new List<LasPoint>();
        // A 0.5 step is exact in binary, so a size of 20 gives 41 values per axis, ends included,
        // and 1681 points in all.
        for (var x = x0; x <= x0 + size; x += step)
        for (var y = y0; y <= y0 + size; y += step)
        {
            // f supplies the other values, but X and Y are overwritten afterwards, so f cannot
            // move a point.
            var p = f(x, y);
            p.X = x;
            p.Y = y;
            points.Add(p);
        }

        return points;
    }

    // A project of two blocks side by side: west block low ground of class 2, east block higher class 6
    // with other intensities and colours. Returns the .prj path.
    public static string TwoBlockProject(string dir)
    {
        Write(Path.Combine(dir, "west.las"), Grid(1000, 2000, 20, 0.5, (x, y) => new LasPoint
        {
            Z = 10, Intensity = 500, Class = 2, R = 0xFF00, G = 0, B = 0, Source = 1, Time = x - 1000
        }), 3);
        // The east block starts half a metre past the west block's last column, so no x value is
        // shared.
        Write(Path.Combine(dir, "east.las"), Grid(1020.5, 2000, 20, 0.5, (x, y) => new LasPoint
        {
            Z = 20, Intensity = 3000, Class = 6, R = 0, G = 0, B = 0xFF00, Source = 2, Time = x - 1000
        }), 3);
        var prj = Path.Combine(dir, "two.prj");
        // Each Block line is followed by the block's minimum and maximum x and y corners.
        File.WriteAllText(prj, "[TerraScan project]\nBlock west.las\n 1000 2000\n 1020 2020\nBlock east.las\n 1020.5 2000\n 1040.5 2020\n");
        return prj;
    }
}
