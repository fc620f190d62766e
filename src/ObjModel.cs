/*
 * Reads a Wavefront file line by line into flat arrays: vertex positions, a triangle index list
 * with a parallel list of texture-coordinate indexes, and the coordinate pairs. Indexes resolve
 * against the vertices and coordinates read so far, so a face can refer only to earlier lines.
 * After the loop, the material file named by mtllib is searched for map_Kd. The texture bitmap is
 * loaded when every kept corner had a texture coordinate and the image file exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

// A Wavefront model of textured triangles: vertices (v), texture coordinates (vt), faces (f, v or v/vt,
// larger faces split into a fan of triangles) and the texture that its material (mtllib, map_Kd) names.
public class ObjModel
{
    public Point3Dd[] points;
    public int[] triIndexes;
    public int[] uvIndexes;
    public float[] uvs;
    public Bitmap texture;

    public static ObjModel read(string path)
    {
        var inv = CultureInfo.InvariantCulture;
        var points = new List<Point3Dd>();
        var uvs = new List<float>();
        var triangles = new List<int>();
        var uvIndexes = new List<int>();
        var allUv = true;
        string material = null;
        foreach (var raw in File.ReadAllLines(path))
        {
            // Splitting on spaces and tabs with empty entries dropped accepts indentation and runs
            // of whitespace; a blank line gives no entries and is skipped.
            var v = raw.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (v.Length == 0)
                continue;

            switch (v[0])
            {
                // When a guard fails, no case matches and the line is ignored, as is any keyword
                // not listed here.
                case "v" when v.Length >= 4:
                    points.Add(new Point3Dd { x = double.Parse(v[1], inv), y = double.Parse(v[2], inv), z = double.Parse(v[3], inv) });
                    break;
                // Coordinates are stored flat as u,v pairs, so coordinate k sits at uvs[2k] and
                // uvs[2k+1]; any third value is dropped.
                case "vt" when v.Length >= 3:
                    uvs.Add(float.Parse(v[1], inv));
                    uvs.Add(float.Parse(v[2], inv));
                    break;
                case "mtllib" when v.Length >= 2:
                    // The name is taken from the raw line after the six letters of the keyword
                    // rather than from v[1], so a name with spaces stays whole; a later mtllib
                    // replaces an earlier one.
                    material = Path.Combine(Path.GetDirectoryName(path), raw.Trim().Substring(6).Trim());
                    break;
                case "f" when v.Length >= 4:
                    var corners = new (int v, int vt)[v.Length - 1];
                    var valid = true;
                    for (var i = 1; i < v.Length; i++)
                    {
                        var parts = v[i].Split('/');
                        // A corner "7", "7/" or "7//3" has no texture coordinate and gets -1, and
                        // so does a coordinate index out of range; the face is still kept.
                        var vt = parts.Length > 1 && parts[1] != "" ? index(parts[1], uvs.Count / 2) : -1;
                        corners[i - 1] = (index(parts[0], points.Count), vt);
                        valid &= corners[i - 1].v >= 0;
                    }

                    // a face naming a vertex that is not there is left out
                    if (!valid)
                        break;

                    // One corner without a coordinate in any kept face clears allUv for the whole
                    // model.
                    foreach (var c in corners)
                        allUv &= c.vt >= 0;
                    // Fan around the first corner: n corners give n-2 triangles, e.g. a quad a b c
                    // d gives a b c and a c d.
                    for (var i = 1; i + 1 < corners.Length; i++)
                        foreach (var c in new[] { corners[0], corners[i], corners[i + 1] })
                        {
                            triangles.Add(c.v);
                            uvIndexes.Add(c.vt);
                        }

                    break;
            }
        }

        // uvIndexes is either one entry per triangle corner, parallel to triIndexes, or empty.
        var model = new ObjModel
        {
            points = points.ToArray(),
            triIndexes = triangles.ToArray(),
            uvIndexes = allUv ? uvIndexes.ToArray() : new int[0],
            uvs = uvs.ToArray()
        };
        var image = textureFile(material);
        if (allUv && image != null && File.Exists(image))
            model.texture = new Bitmap(image);
        return model;
    }

    // obj indexes count from 1, negative ones back from the last one read; -1 when there is no such one
    private static int index(string text, int count)
    {
        // With count 10: "1" gives 0, "10" gives 9, "-1" gives 9, "0" and "11" give -1.
        var i = int.Parse(text, CultureInfo.InvariantCulture);
        i = i < 0 ? count + i : i - 1;
        return i >= 0 && i < count ? i : -1;
    }

    private static string textureFile(string material)
    {
        if (material == null || !File.Exists(material))
            return null;

        foreach (var line in File.ReadAllLines(material))
        {
            var trimmed = line.Trim();
            // The seventh character must be whitespace, so a longer keyword that starts with
            // map_Kd is not taken; the first match wins.
            if (trimmed.StartsWith("map_Kd") && trimmed.Length > 6 && char.IsWhiteSpace(trimmed[6]))
                return Path.Combine(Path.GetDirectoryName(material), trimmed.Substring(7).Trim());
        }

        return null;
    }
}
