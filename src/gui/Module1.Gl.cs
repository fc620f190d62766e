using System;
using System.Runtime.InteropServices;

namespace gui
{
    // The few GL/GLU and Windows calls the display thread needs beside those the first part declares.
    internal partial class Module1
    {
        /// <summary>
        /// The callback goes over as a raw function pointer. A delegate behind it must stay
        /// referenced for as long as the tesselator may call it, or the collector can free it.
        /// </summary>
        [DllImport("glu32.dll", EntryPoint = "gluTessCallback", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void gluTessCallback(GLUtesselator* p0, uint p1, IntPtr p2);

        /// <summary>
        /// The origin is the lower-left corner, in window pixels.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glViewport", CallingConvention = CallingConvention.Cdecl)]
        internal extern static void glViewport(int p0, int p1, int p2, int p3);

        [DllImport("opengl32.dll", EntryPoint = "glRasterPos2f", CallingConvention = CallingConvention.Cdecl)]
        internal extern static void glRasterPos2f(float p0, float p1);

        /// <summary>
        /// A negative y factor flips the order of the pixel rows being drawn.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glPixelZoom", CallingConvention = CallingConvention.Cdecl)]
        internal extern static void glPixelZoom(float p0, float p1);

        [DllImport("opengl32.dll", EntryPoint = "glTexCoord2f", CallingConvention = CallingConvention.Cdecl)]
        internal extern static void glTexCoord2f(float p0, float p1);

        [DllImport("opengl32.dll", EntryPoint = "glClear", CallingConvention = CallingConvention.Cdecl)]
        internal extern static void glClear(uint p0);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe int ReleaseDC(HWND__* p0, HDC__* p1);
    }
}
