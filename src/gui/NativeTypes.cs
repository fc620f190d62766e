using System.Runtime.InteropServices;

// The structures that TerraStereo hands to its native point-cloud engine (pcv).
// stubs/pcv/pcv.h declares them again, field for field.

[StructLayout(LayoutKind.Sequential)]
public struct Point3Dd
{
    public double x;
    public double y;
    public double z;
}

[StructLayout(LayoutKind.Sequential)]
public struct Point3Di
{
    public int x;
    public int y;
    public int z;
}

// One view of the engine: the camera (position first, then the rotation whose rows are the
// camera's x, y and z axes), the projection, the display parameters and the images it renders into.
[StructLayout(LayoutKind.Sequential)]
public unsafe struct ProjectionImageData
{
    public Point3Dd camPos;
    public fixed double rotMatrix[9];
    public int iSize;
    public int jSize;
    public uint* image;
    public uint* imageRight;
    public int stereo;
    public int perspective;
    public float zoom;
    public float scale;
    public float pointSize;
    public float frontClip;
    public float backClip;
    public float eyeDistance;
    public int renderQuality;
    public int contrast;
    public float density;
    public float groundGradientContrast;
    public float groundLevel;
    public float intensityLowLimit;
    public float gammaIntensity;
    public float rgbIntensityRatio;
    public float startElevation;
    public float endElevation;
    public float elevationHighlight;
    public float* depth;
    public int* pointIndex;
}

// The pixel under the mouse and the point the engine finds there.
[StructLayout(LayoutKind.Sequential)]
public struct SnapMouse
{
    public int x;
    public int y;
    public int found;
    public float depth;
    public Point3Dd point;
    public uint color;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct ClassificationMask256
{
    public fixed byte visible[256];
}

[StructLayout(LayoutKind.Sequential)]
public struct PcvTrajPos
{
    public Point3Dd pos;
    public double heading;
    public double roll;
    public double pitch;
    public double time;
}

[StructLayout(LayoutKind.Sequential)]
public struct PointCloudSummary
{
    public long pointCnt;
    public Point3Dd min;
    public Point3Dd max;
}
