/*
 * Turns clicks in the views into shapes and manages the shapes kept alongside them. It also builds
 * trajectories from drawn lines and moves cameras along them, and imports OBJ models. afterDraw is
 * the active shape and refDraw, with numRef kept equal to its length, holds the reference shapes.
 * The flags selectRefActive and selectSegmentActive make the next click select or insert instead
 * of append. Every change reaches both display threads, oglThread and oglThread2, as requests,
 * usually followed by renderShapes. timer2 drives automatic movement, using lastMovementTick for
 * the time elapsed between ticks.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Gui;

public unsafe partial class Form1
{
    // A left click: the point the engine snaps to under the mouse goes to the active shape (or the section
    // being defined); after Select Shape it picks the nearest reference shape, after In the middle of the
    // segment it goes into the nearest segment.
    internal void digitize(int x, int y)
    {
        // The snap record carries the mouse position into pcvFindPoint, which fills in the point
        // under it.
        snap->x = x;
        snap->y = y;
        // Reference selection takes precedence over everything else, and one click ends that mode.
        if (selectRefActive)
        {
            selectReference(x, y);
            return;
        }

        // When the engine finds no point under the mouse, the click is ignored and nothing is
        // redrawn.
        if (!Module1.pcvFindPoint(view, snap))
            return;

        var point = snap->point;
        // A cross-section whose camera is not locked yet collects the points. Its second point
        // locks it, and the method returns without redrawing the shapes.
        if (crossSection != null && !crossSection.isCameraLocked)
        {
            crossSection.addDigitizedPoint(&point, digitizeColor);
            if (crossSection.digiPoints.Length == 2)
                lockCrossSection();
            return;
        }

        if (selectSegmentActive && afterDraw.digiPoints.Length >= 2)
        {
            // Inserting after the nearest segment's first point puts the new point between that
            // segment's ends. For example, nearest segment 2 (points 2–3) inserts at index 3. The
            // mode then ends after this one insertion.
            afterDraw.insertDigitizedPoint(&point, digitizeColor, nearestSegment(x, y) + 1);
            selectSegmentActive = false;
        }
        else
        {
            // In single-point mode the active shape is emptied first, so it only ever holds the
            // latest point.
            if (digitizeMode == DigitizeMode.SINGLE_POINT)
                afterDraw.clear();
            afterDraw.addDigitizedPoint(&point, digitizeColor);
        }

        renderShapes();
    }

    // the segment of the active shape nearest to the screen point, by where its points were last drawn
    private int nearestSegment(int x, int y)
    {
        var points = afterDraw.digiPoints;
        var best = 0;
        var bestDistance = double.MaxValue;
        for (var i = 0; i + 1 < points.Length; i++)
        {
            // A point's screen x is the mean of where it was drawn for the left and the right eye.
            var ax = (points[i].xl + points[i].xr) / 2.0;
            var bx = (points[i + 1].xl + points[i + 1].xr) / 2.0;
            double ay = points[i].ylr, by = points[i + 1].ylr;
            var dx = bx - ax;
            var dy = by - ay;
            // t is the projection onto the segment, clamped to 0–1, so the distance is to the
            // segment rather than the whole line; a zero-length segment uses its first point. For
            // example, a=(0,0), b=(10,0) and a click at (4,3) give t=0.4 and a squared distance of
            // 9.
            var t = dx == 0 && dy == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - ax) * dx + (y - ay) * dy) / (dx * dx + dy * dy)));
            var ex = ax + t * dx - x;
            var ey = ay + t * dy - y;
            // Only a strictly smaller distance replaces the best, so on a tie the earlier segment
            // wins. With fewer than two points the result is 0.
            if (ex * ex + ey * ey >= bestDistance)
                continue;

            bestDistance = ex * ex + ey * ey;
            best = i;
        }

        return best;
    }

    // The reference shape with a point nearest to the click becomes the active shape again.
    private void selectReference(int x, int y)
    {
        // The mode ends even when there are no reference shapes to choose from.
        selectRefActive = false;
        AfterDraw nearest = null;
        foreach (var shape in refDraw)
        {
            shape.checkCursorOnListProjection(x, y);
            // A lower cursorPointScore counts as nearer, after checkCursorOnListProjection has
            // scored the shape against the click.
            if (nearest == null || shape.cursorPointScore < nearest.cursorPointScore)
                nearest = shape;
        }

        if (nearest == null)
            return;

        // The shape is removed by reference, and numRef follows the new length.
        refDraw = Array.FindAll(refDraw, shape => shape != nearest);
        numRef = refDraw.Length;
        nearest.isReference = false;
        nearest.isChain = digitizeMode == DigitizeMode.MULTI_POINT;
        // The shape that was active until now is replaced, not moved into the references.
        afterDraw = nearest;
        setReferenceShapes();
    }

    // Both display threads take the reference shapes again, then both views draw.
    private void setReferenceShapes()
    {
        var threadOpenGLParams = new ThreadOpenGLParams();
        threadOpenGLParams.extraDraw = refDraw;
        // The first display thread gets both the reference and the selection buffer, and the
        // second only the selection buffer, all from the same parameter object.
        oglThread.fireRequest(ThreadOpenGLMessage.SET_REF_BUFFER, threadOpenGLParams);
        oglThread.fireRequest(ThreadOpenGLMessage.SET_SEL_BUFFER, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.SET_SEL_BUFFER, threadOpenGLParams);
        renderShapes();
    }

    private void renderShapes()
    {
        oglThread.fireRequest(ThreadOpenGLMessage.RENDER, renderParams(pcvPanel, false));
        oglThread2.fireRequest(ThreadOpenGLMessage.RENDER, renderParams(pcvPanel2, false));
    }

    private void activeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Only the active shape is cleared; the reference shapes stay.
        afterDraw.clear();
        selectSegmentActive = false;
        renderShapes();
    }

    private void allToolStripMenuItem_Click(object sender, EventArgs e)
    {
        afterDraw.clear();
        selectSegmentActive = false;
        selectRefActive = false;
        // An empty array rather than null, so later Resize, foreach and FindAll calls still work.
        refDraw = new AfterDraw[0];
        numRef = 0;
        setReferenceShapes();
    }

    private void exportAllShapesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using var dialog = new SaveFileDialog { Filter = "Shapes (*.txt)|*.txt", Title = "Export all Shapes" };
        if (dialog.ShowDialog(this) == DialogResult.OK && dialog.FileName != "")
            PointExport.writeShapes(dialog.FileName, refDraw);
    }

    private void importShapesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using var dialog = new OpenFileDialog { Filter = "Shapes (*.txt)|*.txt", Title = "Import Shapes" };
        if (dialog.ShowDialog(this) == DialogResult.OK && dialog.FileName != "")
            addReferenceShapes(PointExport.readShapes(dialog.FileName));
    }

    internal void addReferenceShapes(AfterDraw[] shapes)
    {
        var length = refDraw.Length;
        Array.Resize(ref refDraw, length + shapes.Length);
        // New shapes are appended after the existing ones: with 3 references and 2 new shapes, the
        // new ones land at indices 3 and 4.
        shapes.CopyTo(refDraw, length);
        numRef = refDraw.Length;
        setReferenceShapes();
    }

    private void importShapeFilesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using var dialog = new OpenFileDialog { Filter = "ESRI shapefiles (*.shp)|*.shp", Multiselect = true, Title = "Import Shape Files" };
        if (dialog.ShowDialog(this) != DialogResult.OK)
            return;

        // Each file is appended and sent to the display threads on its own.
        foreach (var file in dialog.FileNames)
            addReferenceShapes(readShapeFile(file));
    }

    // Each part of each object of an ESRI shapefile, read through shapelib, as a shape: points,
    // multipoints as single points, arcs as open lines, polygons filled.
    internal static AfterDraw[] readShapeFile(string path)
    {
        var shapes = new System.Collections.Generic.List<AfterDraw>();
        var name = Encoding.UTF8.GetBytes(path + "\0");
        // The mode string is passed to SHPOpen zero-terminated, like the path.
        var access = Encoding.ASCII.GetBytes("rb\0");
        fixed (byte* file = name, mode = access)
        {
            var info = Module1.SHPOpen((sbyte*)file, (sbyte*)mode);
            // A file that cannot be opened gives an empty array.
            if (info == null)
                return shapes.ToArray();

            int entities, shapeType;
            // SHPGetInfo writes four bounds values (x, y, z, m) into each array, so each needs
            // four doubles.
            double* min = stackalloc double[4];
            double* max = stackalloc double[4];
            Module1.SHPGetInfo(info, &entities, &shapeType, min, max);
            for (var n = 0; n < entities; n++)
            {
                var obj = Module1.SHPReadObject(info, n);
                // A record that cannot be read is skipped.
                if (obj == null)
                    continue;

                // The remainder folds the Z and M variants onto their base type: 13 and 23 give
                // arcs and 15 and 25 give polygons. Every other type, including points and
                // multipoints, is read as points.
                var type = (obj->nSHPType % 10) switch
                {
                    3 => ShapeType.ST_LINE,
                    5 => ShapeType.ST_POLYGON,
                    _ => ShapeType.ST_POINT
                };
                // Point types make one shape per vertex. Arcs and polygons make one per part, and
                // one even when nParts is 0.
                var parts = type == ShapeType.ST_POINT ? obj->nVertices : Math.Max(1, obj->nParts);
                for (var part = 0; part < parts; part++)
                {
                    int first = type == ShapeType.ST_POINT ? part : obj->nParts > 0 ? obj->panPartStart[part] : 0;
                    // A part runs up to the next part's start, and the last part up to nVertices.
                    // For example, starts {0,5} with 12 vertices give 0–4 and 5–11.
                    int end = type == ShapeType.ST_POINT ? part + 1 : part + 1 < obj->nParts ? obj->panPartStart[part + 1] : obj->nVertices;
                    // The constructor gets true for lines and polygons and false for points.
                    var shape = new AfterDraw(type != ShapeType.ST_POINT) { type = type, isReference = true };
                    // a polygon's ring repeats its first vertex at the end
                    if (type == ShapeType.ST_POLYGON && end - first > 3)
                        end--;
                    for (var i = first; i < end; i++)
                    {
                        // Files without Z values get z = 0.
                        var point = new Point3Dd { x = obj->padfX[i], y = obj->padfY[i], z = obj->padfZ != null ? obj->padfZ[i] : 0 };
                        shape.addDigitizedPoint(&point, 0x00FFFF);
                    }

                    // Parts without points are dropped.
                    if (shape.digiPoints.Length > 0)
                        shapes.Add(shape);
                }

                // Each object is freed once its points have been copied into shapes.
                Module1.SHPDestroyObject(obj);
            }

            Module1.SHPClose(info);
        }

        return shapes.ToArray();
    }

    private void comboBoxCursor_SelectedIndexChanged(object sender, EventArgs e)
    {
        var threadOpenGLParams = new ThreadOpenGLParams();
        // Index 0 and any index not listed get the default StereoCursor. Both threads receive the
        // same cursor object.
        threadOpenGLParams.newCursor = comboBoxCursor.SelectedIndex switch
        {
            1 => new StereoCursor { cursorDisplayType = 1 },
            2 => new Cursor2xPlane(),
            3 => new CursorPlane(),
            _ => new StereoCursor()
        };
        oglThread.fireRequest(ThreadOpenGLMessage.SET_CURSOR, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.SET_CURSOR, threadOpenGLParams);
        renderShapes();
    }

    // The active line becomes a trajectory: its points, the heading from each point to the next
    // (degrees clockwise from north; the last keeps the one before), the pitch along it, and times
    // spaced by distance (one second a metre).
    private void createVisualizationTrajectoryToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var points = afterDraw.digiPoints;
        var count = points.Length;
        // A trajectory needs at least two points, so otherwise nothing happens.
        if (count < 2)
            return;

        var positions = new Point3Dd[count];
        var hrp = new Point3Dd[count];
        var times = new double[count];
        for (var i = 0; i < count; i++)
        {
            positions[i] = new Point3Dd { x = points[i].x, y = points[i].y, z = points[i].z };
            // Clamping the index to count-2 makes the last point use the segment before it.
            var a = points[Math.Min(i, count - 2)];
            var b = points[Math.Min(i, count - 2) + 1];
            var horizontal = Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y));
            hrp[i] = new Point3Dd
            {
                x = (Math.Atan2(b.x - a.x, b.y - a.y) * 180 / Math.PI + 360) % 360,
                y = 0,
                z = Math.Atan2(b.z - a.z, horizontal) * 180 / Math.PI
            };
            if (i > 0)
            {
                var p = points[i - 1];
                // Times add up the 3D distances from the first point, which starts at 0. Points 3
                // m and then 4 m apart get times 0, 3 and 7.
                times[i] = times[i - 1] + Math.Sqrt((points[i].x - p.x) * (points[i].x - p.x) + (points[i].y - p.y) * (points[i].y - p.y) + (points[i].z - p.z) * (points[i].z - p.z));
            }
        }

        // The arrays stay pinned during the call. If storing fails, the cameras' counts and the
        // menu stay as they were.
        fixed (Point3Dd* pos = positions, angles = hrp)
        fixed (double* time = times)
            if (!Module1.pcvStoreTrajectory(pos, angles, time, count))
                return;

        // Both cameras get the new trajectory count.
        pcvPanel.camera.trjCnt = pcvPanel2.camera.trjCnt = Module1.pcvGetTrajectoryCnt();
        detachToolStripMenuItem.Enabled = true;
    }

    private void attachToTrajectoryToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var count = Module1.pcvGetTrajectoryCnt();
        // The camera attaches to the last trajectory index. If there is none, or attaching fails,
        // the menu stays as it was and nothing is redrawn.
        if (count == 0 || !pcvPanelActive.camera.attachTrajectory(count - 1, useTopDownViewOnAttachToolStripMenuItem.Checked))
            return;

        detachToolStripMenuItem.Enabled = true;
        renderPCV(true, false);
    }

    private void reattachToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (Module1.pcvGetTrajectoryCnt() == 0)
            return;

        // The camera returns to the trajectory and time it last had.
        pcvPanelActive.camera.reattachTrajectory();
        detachToolStripMenuItem.Enabled = true;
        renderPCV(true, false);
    }

    private void automaticMovementToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Movement can be switched on only while the active camera is attached.
        automaticMovementToolStripMenuItem.Checked = !automaticMovementToolStripMenuItem.Checked && pcvPanelActive.camera.trjAttached;
        // Resetting the tick means the first timer tick measures only from now.
        lastMovementTick = Stopwatch.GetTimestamp();
        timer2.Enabled = automaticMovementToolStripMenuItem.Checked;
    }

    // Moves the attached camera along the trajectory at the Movement speed (1-100: tenths of real time).
    private void timer2_Tick(object sender, EventArgs e)
    {
        var now = Stopwatch.GetTimestamp();
        // The elapsed real time is scaled by speed/10: 0.05 s at speed 20 moves 0.1 s along the
        // trajectory.
        var seconds = (now - lastMovementTick) / (double)Stopwatch.Frequency * trackBarMovementSpeed.Value / 10.0;
        lastMovementTick = now;
        var moving = pcvPanelActive.camera.moveAlongTrajectory(seconds);
        renderPCV(true, false);
        if (!moving && automaticMovementToolStripMenuItem.Checked)
            automaticMovementToolStripMenuItem_Click(sender, e);
    }

    private void importObjModelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using var dialog = new OpenFileDialog { Filter = "Wavefront (*.obj)|*.obj", Title = "Import Textured Triangles" };
        if (dialog.ShowDialog(this) == DialogResult.OK && dialog.FileName != "")
            importModel(ObjModel.read(dialog.FileName));
    }

    // Both display threads take the model (points in centimetres, as Utility.getIntegerPoint gives them).
    internal void importModel(ObjModel model)
    {
        var points = (int*)Marshal.AllocHGlobal(model.points.Length * sizeof(Point3Di));
        // Four bytes per int or float. The index and uv buffers get at least one element even when
        // the model has none.
        var triangles = (int*)Marshal.AllocHGlobal(Math.Max(1, model.triIndexes.Length) * 4);
        var uvIndexes = (int*)Marshal.AllocHGlobal(Math.Max(1, model.uvIndexes.Length) * 4);
        var uvs = (float*)Marshal.AllocHGlobal(Math.Max(1, model.uvs.Length) * 4);
        var offsets = new Point3Dd();
        // A zero offset keeps coordinates absolute, and the 0.01 scale gives the integer
        // centimetres.
        var scales = new Point3Dd { x = 0.01, y = 0.01, z = 0.01 };
        for (var i = 0; i < model.points.Length; i++)
        {
            var point = model.points[i];
            Utility.getIntegerPoint((Point3Di*)points + i, &point, &offsets, &scales);
        }

        Marshal.Copy(model.triIndexes, 0, (IntPtr)triangles, model.triIndexes.Length);
        Marshal.Copy(model.uvIndexes, 0, (IntPtr)uvIndexes, model.uvIndexes.Length);
        Marshal.Copy(model.uvs, 0, (IntPtr)uvs, model.uvs.Length);
        var threadOpenGLParams = new ThreadOpenGLParams
        {
            pointCnt = model.points.Length,
            points = points,
            triangleCnt = model.triIndexes.Length / 3,
            triIndexes = triangles,
            uvIndexes = model.uvIndexes.Length > 0 ? uvIndexes : null,
            uvs = uvs,
            texture = model.texture
        };
        oglThread.fireRequest(ThreadOpenGLMessage.ADD_MODEL, threadOpenGLParams);
        oglThread2.fireRequest(ThreadOpenGLMessage.ADD_MODEL, threadOpenGLParams);
        // Both threads read the same unmanaged buffers, so the buffers are freed only after both
        // threads are idle again.
        oglThread.waitIdle();
        oglThread2.waitIdle();
        Marshal.FreeHGlobal((IntPtr)points);
        Marshal.FreeHGlobal((IntPtr)triangles);
        Marshal.FreeHGlobal((IntPtr)uvIndexes);
        Marshal.FreeHGlobal((IntPtr)uvs);
        renderShapes();
    }
}
