/* TerraStereo's native point-cloud engine: the structures the C# side hands over
   (src/gui/NativeTypes.cs declares them again, field for field). */
#ifndef PCV_H
#define PCV_H
#include <stdint.h>

typedef struct { double x, y, z; } Point3Dd;
typedef struct { int x, y, z; } Point3Di;

typedef struct {
    Point3Dd camPos;
    double rotMatrix[9];   /* rows: camera x (right), y (up), z (back) axes in world coordinates */
    int iSize, jSize;
    uint32_t *image;       /* ARGB, iSize * jSize, row 0 at the top */
    uint32_t *imageRight;  /* right eye when stereo */
    int stereo;
    int perspective;       /* 1: perspective through zoom, 0: parallel through scale */
    float zoom;            /* focal length in pixels */
    float scale;           /* pixels per metre in parallel projection */
    float pointSize;       /* pixels */
    float frontClip, backClip; /* distances in front of the camera, 0: none */
    float eyeDistance;     /* stereo base in metres */
    int renderQuality;     /* 0 fine, 1 standard, 2 fast */
    int contrast;          /* 0 off, 1 medium, 2 strong */
    float density;
    float groundGradientContrast;
    float groundLevel;
    float intensityLowLimit;
    float gammaIntensity;
    float rgbIntensityRatio;
    float startElevation, endElevation;
    float elevationHighlight;
    float *depth;          /* per pixel, kept by the engine */
    int *pointIndex;       /* per pixel, -1: no point */
} ProjectionImageData;

typedef struct {
    int x, y;
    int found;
    float depth;
    Point3Dd point;
    uint32_t color;
} SnapMouse;

typedef struct { unsigned char visible[256]; } ClassificationMask256;

typedef struct {
    Point3Dd pos;
    double heading, roll, pitch;
    double time;
} PcvTrajPos;

typedef struct {
    int64_t pointCnt;
    Point3Dd min, max;
} PointCloudSummary;

#endif
