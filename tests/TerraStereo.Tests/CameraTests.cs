using System;
using Xunit;

namespace TerraStereo.Tests;

public class CameraTests
{
    [Fact]
    public void TurnsKeepTheRotationOrthonormalAndLockGroundKeepsTheHorizon()
    {
        var camera = new DualBufferCamera();
        camera.setViewForward();
        camera.turn(-30, 0, 0, false);
        camera.turn(0, 45, 0, true);
        // rotMatrix is read as three rows of three, so m[2] is the z of the first row.
        var m = camera.rotMatrix;
        // x stays level under lock-ground turns, the view still looks 30 degrees down, now north-east
        Assert.Equal(0, m[2], 9);
        // 0.5 is sin 30 degrees, so the downward tilt survives the 45-degree ground-locked turn.
        Assert.Equal(0.5, m[8], 9);
        Assert.Equal(-Math.Sin(Math.PI / 4) * Math.Cos(Math.PI / 6), m[6], 9);
        for (var i = 0; i < 3; i++)
        for (var j = 0; j < 3; j++)
        {
            // Dot product of rows i and j: it must be 1 on the diagonal and 0 elsewhere, to nine
            // places.
            var dot = m[3 * i] * m[3 * j] + m[3 * i + 1] * m[3 * j + 1] + m[3 * i + 2] * m[3 * j + 2];
            Assert.Equal(i == j ? 1 : 0, dot, 9);
        }

        // a turn around the camera's own y axis tilts the horizon when the view looks down
        camera.turn(0, 45, 0, false);
        Assert.NotEqual(0, camera.rotMatrix[2], 3);
    }
}
