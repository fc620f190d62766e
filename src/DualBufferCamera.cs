using System;

// The camera of one view: its position and rotation (rows: camera x right, y up, z towards the viewer),
// the turns the user makes and the trajectory it may ride on. updateViewCam hands it to the engine's view.
public unsafe class DualBufferCamera
{
    public double[] camPos = new double[3];
    public double[] rotMatrix = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
    public double[] camX = { 1, 0, 0 };
    public double[] camY = { 0, 1, 0 };
    public double[] camZ = { 0, 0, 1 };

    public bool trjAttached;
    public int trjCnt;
    public int trjIndex;
    public double trjTime;
    public bool trjTopDown;

    // height above the trajectory of a camera that looks down on it
    public const double trjTopDownHeight = 100.0;

    private static double dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

    private static double[] cross(double[] a, double[] b) =>
        new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

    private static double[] normalize(double[] a)
    {
        var len = Math.Sqrt(dot(a, a));
        // Near-zero vectors come back unchanged instead of dividing by zero.
        return len < 1e-12 ? a : new[] { a[0] / len, a[1] / len, a[2] / len };
    }

    // a vector turned by angle (degrees) around the unit axis, right-handed
    private static double[] rotate(double[] v, double[] axis, double angle)
    {
        var a = angle * Math.PI / 180.0;
        var c = Math.Cos(a);
        var s = Math.Sin(a);
        var k = cross(axis, v);
        var d = dot(axis, v) * (1 - c);
        return new[] { v[0] * c + k[0] * s + axis[0] * d, v[1] * c + k[1] * s + axis[1] * d, v[2] * c + k[2] * s + axis[2] * d };
    }

    // rotMatrix from camX/camY/camZ, made orthonormal (z kept, y made perpendicular to it)
    public void matrixUpdate()
    {
        camZ = normalize(camZ);
        // camY must not be parallel to camZ: their cross is then zero and stays zero after
        // normalize.
        camX = normalize(cross(camY, camZ));
        camY = cross(camZ, camX);
        for (var i = 0; i < 3; i++)
        {
            rotMatrix[i] = camX[i];
            rotMatrix[3 + i] = camY[i];
            rotMatrix[6 + i] = camZ[i];
        }
    }

    /// <summary>
    /// rotMatrix rows back into the axis vectors, the inverse of the copy in matrixUpdate.
    /// </summary>
    private void axesFromMatrix()
    {
        for (var i = 0; i < 3; i++)
        {
            camX[i] = rotMatrix[i];
            camY[i] = rotMatrix[3 + i];
            camZ[i] = rotMatrix[6 + i];
        }
    }

    // dx: pitch around the camera's x axis; dy: heading, positive to the right, around the vertical when
    // lockGround, else around the camera's y axis; dz: roll around the viewing direction. Degrees.
    public void turn(double dx, double dy, double dz, bool lockGround)
    {
        axesFromMatrix();
        double[] up = { 0, 0, 1 };
        var headingAxis = lockGround ? up : (double[])camY.Clone();
        var pitchAxis = (double[])camX.Clone();
        var rollAxis = (double[])camZ.Clone();
        // Pitch, heading, roll in that order, each around the axis as it was before any turn; -dy
        // because a right-handed turn around up goes left.
        foreach (var (axis, angle) in new[] { (pitchAxis, dx), (headingAxis, -dy), (rollAxis, dz) })
        {
            if (angle == 0)
                continue;

            camX = rotate(camX, axis, angle);
            camY = rotate(camY, axis, angle);
            camZ = rotate(camZ, axis, angle);
        }

        matrixUpdate();
    }

    // the horizontal direction the camera looks to
    private double[] heading()
    {
        axesFromMatrix();
        double[] forward = { -camZ[0], -camZ[1], 0 };
        // Looking straight up or down leaves no horizontal part of -camZ, so the screen's up
        // direction stands in.
        if (forward[0] * forward[0] + forward[1] * forward[1] < 1e-6)
            forward = new[] { camY[0], camY[1], 0 };
        return normalize(forward);
    }

    public void setViewTop()
    {
        camY = heading();
        camZ = new double[] { 0, 0, 1 };
        matrixUpdate();
    }

    public void setViewForward()
    {
        var forward = heading();
        camZ = new[] { -forward[0], -forward[1], 0 };
        camY = new double[] { 0, 0, 1 };
        matrixUpdate();
    }

    // camera moved in its own frame (metres along right, up and towards the viewer)
    public void move(double right, double up, double back)
    {
        axesFromMatrix();
        for (var i = 0; i < 3; i++)
            camPos[i] += camX[i] * right + camY[i] * up + camZ[i] * back;
    }

    public void positionUpdate(Point3Dd* position)
    {
        camPos[0] = position->x;
        camPos[1] = position->y;
        camPos[2] = position->z;
    }

    // takes position and rotation from the view, as the engine left them
    public void viewUpdate(ProjectionImageData* view)
    {
        positionUpdate(&view->camPos);
        for (var i = 0; i < 9; i++)
            rotMatrix[i] = view->rotMatrix[i];
        axesFromMatrix();
    }

    public void updateViewCam(ProjectionImageData* view)
    {
        getCameraPosition(&view->camPos);
        getRotMatrix(view->rotMatrix);
    }

    public void getCameraPosition(Point3Dd* xyz)
    {
        xyz->x = camPos[0];
        xyz->y = camPos[1];
        xyz->z = camPos[2];
    }

    public void getRotMatrix(double* rot)
    {
        for (var i = 0; i < 9; i++)
            rot[i] = rotMatrix[i];
    }

    // makes the rotation orthonormal again before two views are tied together
    public void @lock()
    {
        axesFromMatrix();
        matrixUpdate();
    }

    // The place and heading on a trajectory at a time: positions interpolated between the two records
    // around it, the heading along the shorter turn; before the start the first, after the end the last.
    public static TrjPosition getTrajectoryPosition(PcvTrajPos* trj, uint cnt, double time)
    {
        var i = 0;
        // Stops one short of the last record so trj[i + 1] stays in range; with one record a and b
        // are the same.
        while (i + 2 < cnt && trj[i + 1].time < time)
            i++;
        var a = trj[i];
        var b = trj[cnt > 1 ? i + 1 : i];
        var span = b.time - a.time;
        // A zero span (one record or equal times) gives f = 0; the clamp holds the first or last
        // record outside the time range.
        var f = span <= 0 ? 0 : Math.Max(0, Math.Min(1, (time - a.time) / span));
        // Difference wrapped into -180..180 so the heading turns the short way: 350 to 10 gives
        // 20, not -340. h may end outside 0..360.
        var dh = ((b.heading - a.heading) % 360 + 540) % 360 - 180;
        return new TrjPosition
        {
            x = a.pos.x + (b.pos.x - a.pos.x) * f,
            y = a.pos.y + (b.pos.y - a.pos.y) * f,
            z = a.pos.z + (b.pos.z - a.pos.z) * f,
            h = a.heading + dh * f,
            r = a.roll + (b.roll - a.roll) * f,
            p = a.pitch + (b.pitch - a.pitch) * f,
            pos = a.time + span * f
        };
    }

    public bool attachTrajectory(int index, bool topDown)
    {
        PcvTrajPos* trj;
        uint cnt;
        // A zero return or an empty trajectory leaves the camera and its state untouched.
        if (Module1.pcvGetTrajectory(&trj, &cnt, (uint)index) == 0 || cnt == 0)
            return false;

        trjIndex = index;
        trjTime = trj[0].time;
        trjTopDown = topDown;
        trjAttached = true;
        reattachTrajectory();
        return true;
    }

    // puts the camera back on its trajectory at its time, looking along it (or down on it)
    public void reattachTrajectory()
    {
        PcvTrajPos* trj;
        uint cnt;
        if (Module1.pcvGetTrajectory(&trj, &cnt, (uint)trjIndex) == 0 || cnt == 0)
            return;

        var p = getTrajectoryPosition(trj, cnt, trjTime);
        var h = p.h * Math.PI / 180;
        // Heading 0 points along +y, 90 along +x: h = 90 gives (1, 0, 0).
        double[] forward = { Math.Sin(h), Math.Cos(h), 0 };
        camPos[0] = p.x;
        camPos[1] = p.y;
        camPos[2] = p.z + (trjTopDown ? trjTopDownHeight : 0);
        // camZ points back towards the viewer, hence the negated forward; top-down keeps forward
        // as screen up.
        camZ = trjTopDown ? new double[] { 0, 0, 1 } : new[] { -forward[0], -forward[1], 0 };
        camY = trjTopDown ? forward : new double[] { 0, 0, 1 };
        matrixUpdate();
        // Pitch only tilts the along-track view; a top-down view stays level.
        if (!trjTopDown && p.p != 0)
            turn(p.p, 0, 0, false);
        trjAttached = true;
    }

    // moves the attached camera on by that time; false once it is at the trajectory's end
    public bool moveAlongTrajectory(double seconds)
    {
        PcvTrajPos* trj;
        uint cnt;
        if (!trjAttached || Module1.pcvGetTrajectory(&trj, &cnt, (uint)trjIndex) == 0 || cnt == 0)
            return false;

        var end = trj[cnt - 1].time;
        // Time is held at the last record, so further calls stop moving and return false.
        trjTime = Math.Min(end, trjTime + seconds);
        reattachTrajectory();
        return trjTime < end;
    }
}
