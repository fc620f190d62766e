/*
 * Writes and reads three plain text formats with invariant-culture numbers: the survey file to
 * which a finished shape's points are appended, a position.txt holding camera position and
 * rotation, and a shape file that readShapes turns back into AfterDraw objects. writeShapes and
 * readShapes are a pair: the "<type> <count>" header and the round-trip and hex formats written by
 * one are what the other parses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

// The plain text files of the shapes and the camera position.
public static class PointExport
{
    /// <summary>
    /// The decimal point stays a period whatever the system locale, so files read back the same on
    /// any machine.
    /// </summary>
    private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

    // Appends a shape's points to the survey file, one "x y z" line each, the shape closed by an empty line.
    public static void writeShape(string path, Point3Dm[] points)
    {
        // An empty shape writes nothing, not even the closing empty line.
        if (points.Length == 0)
            return;

        var dir = Path.GetDirectoryName(Path.GetFullPath(path));
        Directory.CreateDirectory(dir);
        using var writer = File.AppendText(path);
        foreach (var p in points)
            writer.WriteLine(string.Format(inv, "{0:F3} {1:F3} {2:F3}", p.x, p.y, p.z));
        writer.WriteLine();
    }

    /// <summary>
    /// Two lines, position then rotation, each value in "R" form so the doubles parse back exactly;
    /// the file is replaced each time.
    /// </summary>
    public static void writePosition(string dir, double[] camPos, double[] rotMatrix)
    {
        Directory.CreateDirectory(dir);
        File.WriteAllLines(Path.Combine(dir, "position.txt"), new[]
        {
            string.Join(" ", Array.ConvertAll(camPos, v => v.ToString("R", inv))),
            string.Join(" ", Array.ConvertAll(rotMatrix, v => v.ToString("R", inv)))
        });
    }

    /// <summary>
    /// Fills the caller's arrays in place; a missing file, fewer than two lines or a length
    /// mismatch leaves them unchanged, while a value that does not parse throws.
    /// </summary>
    public static void readPosition(string dir, double[] camPos, double[] rotMatrix)
    {
        var path = Path.Combine(dir, "position.txt");
        if (!File.Exists(path))
            return;

        var lines = File.ReadAllLines(path);
        if (lines.Length < 2)
            return;

        var pos = Array.ConvertAll(lines[0].Split(' '), v => double.Parse(v, inv));
        var rot = Array.ConvertAll(lines[1].Split(' '), v => double.Parse(v, inv));
        if (pos.Length != camPos.Length || rot.Length != rotMatrix.Length)
            return;

        pos.CopyTo(camPos, 0);
        rot.CopyTo(rotMatrix, 0);
    }

    // All shapes: a "<type> <count>" line each, then its points as "x y z color".
    public static void writeShapes(string path, AfterDraw[] shapes)
    {
        using var writer = new StreamWriter(path);
        foreach (var shape in shapes)
        {
            // The enum's name is written, e.g. "ST_LINE_CLOSED 4", which Enum.TryParse reads back.
            writer.WriteLine($"{shape.type} {shape.digiPoints.Length}");
            foreach (var p in shape.digiPoints)
                writer.WriteLine(string.Format(inv, "{0:R} {1:R} {2:R} {3:X8}", p.x, p.y, p.z, p.color));
        }
    }

    public static unsafe AfterDraw[] readShapes(string path)
    {
        var shapes = new List<AfterDraw>();
        var lines = File.ReadAllLines(path);
        for (var i = 0; i < lines.Length; i++)
        {
            var head = lines[i].Split(' ');
            // Lines that are not a two-part header are skipped.
            if (head.Length != 2 || !Enum.TryParse(head[0], out ShapeType type) || !int.TryParse(head[1], out var count))
                continue;

            // Every type other than ST_POINT is built as a chain.
            var shape = new AfterDraw(type != ShapeType.ST_POINT);
            shape.type = type;
            // The bound stops at end of file when the count promises more points than remain; ++i
            // consumes each point line, so the outer loop resumes after the shape.
            for (var j = 0; j < count && i + 1 < lines.Length; j++)
            {
                var v = lines[++i].Split(' ');
                var point = new Point3Dd { x = double.Parse(v[0], inv), y = double.Parse(v[1], inv), z = double.Parse(v[2], inv) };
                shape.addDigitizedPoint(&point, uint.Parse(v[3], NumberStyles.HexNumber));
            }

            // Every shape read back is flagged as a reference.
            shape.isReference = true;
            shapes.Add(shape);
        }

        return shapes.ToArray();
    }
}
