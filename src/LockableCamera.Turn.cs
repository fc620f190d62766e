using System;

public partial class LockableCamera
{
    // Turns the other view around the vertical so that it heads where the active view heads.
    private void turnZ(DualBufferCamera other, DualBufferCamera active)
    {
        var a = active.rotMatrix;
        var o = other.rotMatrix;
        // The heading comes from the x and y of the third row. When that row is nearly vertical,
        // it comes from the second row, which still has a horizontal part.
        var activeHeading = Math.Abs(a[6]) + Math.Abs(a[7]) > 1e-6 ? Math.Atan2(-a[6], -a[7]) : Math.Atan2(a[3], a[4]);
        var otherHeading = Math.Abs(o[6]) + Math.Abs(o[7]) > 1e-6 ? Math.Atan2(-o[6], -o[7]) : Math.Atan2(o[3], o[4]);
        // The difference is in radians and turn takes degrees.
        other.turn(0, (activeHeading - otherHeading) * 180 / Math.PI, 0, true);
    }
}
