/*
 * Declares the native handle and record types that the interop calls pass by pointer or by value.
 * The structs with no fields stand only for opaque handles and have no members to read on the
 * managed side. The sequential structs copy their native counterpart field for field, so
 * marshalling puts each value at the offset the native side reads.
 */
using System.Runtime.InteropServices;

// Handle and record types of the Windows, GLU, shapelib and SpaceMouse calls that Module1 declares.
public struct HWND__
{
}

public struct HDC__
{
}

public struct HGLRC__
{
}

public struct HINSTANCE__
{
}

public struct tagMSG
{
}

// the pixel format that ChoosePixelFormat matches, laid out as gdi32 reads it
[StructLayout(LayoutKind.Sequential)]
public struct tagPIXELFORMATDESCRIPTOR
{
    /// <summary>
    /// Field order and widths follow the native descriptor exactly; reordering or widening any
    /// field would shift every later offset that gdi32 reads.
    /// </summary>
    public ushort nSize;
    public ushort nVersion;
    public uint dwFlags;
    public byte iPixelType;
    public byte cColorBits;
    public byte cRedBits, cRedShift, cGreenBits, cGreenShift, cBlueBits, cBlueShift, cAlphaBits, cAlphaShift;
    public byte cAccumBits, cAccumRedBits, cAccumGreenBits, cAccumBlueBits, cAccumAlphaBits;
    public byte cDepthBits, cStencilBits, cAuxBuffers, iLayerType, bReserved;
    public uint dwLayerMask, dwVisibleMask, dwDamageMask;
}

public struct GLUtesselator
{
}

public struct SHPInfo
{
}

// shapelib's SHPObject, as libshp lays it out
[StructLayout(LayoutKind.Sequential)]
public unsafe struct SHPObject
{
    public int nSHPType;
    public int nShapeId;
    public int nParts;
    /// <summary>
    /// These pointers refer to memory held by shapelib: the part arrays hold nParts entries and the
    /// coordinate arrays hold nVertices entries.
    /// </summary>
    public int* panPartStart;
    public int* panPartType;
    public int nVertices;
    public double* padfX;
    public double* padfY;
    public double* padfZ;
    public double* padfM;
}

public enum SpwRetVal
{
    SPW_NO_ERROR = 0,
    SPW_ERROR = 1,
    SI_IS_EVENT = 2,
    SI_NOT_EVENT = 3
}

[StructLayout(LayoutKind.Sequential)]
public struct SiOpenData
{
    public long hWnd;
}

[StructLayout(LayoutKind.Sequential)]
public struct SiGetEventData
{
    public uint msg;
    public ulong wParam;
    public long lParam;
}

[StructLayout(LayoutKind.Sequential)]
public struct SiTypeMask
{
    public int mask;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct SiSpwEvent
{
    public int type;
    /// <summary>
    /// The fixed buffer keeps the six ints inline, so the whole event can be passed by pointer
    /// without marshalling an array.
    /// </summary>
    public fixed int mData[6];
}
