/*
 * Declares the native entry points the gui code calls, along with the managed helpers that bring
 * the C++ runtime support for this module up and down. The imports cover OpenGL, GLU and GLEW
 * drawing, GDI and user32 window calls, C runtime string, file, memory and math routines,
 * shapelib, the Si* device functions and the pcv.dll projection, trajectory, channel and view API.
 * The GLU tessellation callbacks feed vertices into Tesselator.instance, and rgb565 packs 8-bit
 * colour channels into 16 bits. At startup languageSupportInitialize keeps a failure message in a
 * GCHandle, counts the module in appDomainRefCount and calls aei; on an exception it undoes the
 * count and throws a ModuleLoadException carrying that message. domainUnload runs the teardown
 * once per initialized module, and a reference-counted lock object guards the at-exit lists, whose
 * 256-byte buffers are held as encoded pointers.
 */
using CrtImplementationDetails;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

namespace gui
{
    internal partial class Module1
    {
        /// <summary>
        /// FixedAddressValueType gives each of these statics one fixed address for the life of the
        /// app domain, so pointers taken to them, including from native code, stay valid; the
        /// attribute repeats on every field below.
        /// </summary>
        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State yt;

        [FixedAddressValueType]
        internal static bool yv;

        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State yy;

        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State zb;

        /// <summary>
        /// domainUnload flips this to 1 with Interlocked.Exchange, and only the caller that sees
        /// the old value 0 runs the teardown, so it happens at most once until
        /// resetModuleUninitialized writes 0 again.
        /// </summary>
        [FixedAddressValueType]
        internal static int moduleUninitialized;

        /// <summary>
        /// domainUnload does nothing while this is 0; resetModuleInitialized writes 0 here.
        /// </summary>
        [FixedAddressValueType]
        internal static int moduleInitialized;

        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State zl;

        /// <summary>
        /// Capacity of the app-domain exit list in entries; _initatexit_app_domain sets it to 32,
        /// matching its 256-byte buffer at 8 bytes per function pointer.
        /// </summary>
        [FixedAddressValueType]
        internal static ulong __exit_list_size_app_domain;

        /// <summary>
        /// Start of the app-domain exit list, stored as EncodePointer returned it, so it has to go
        /// through DecodePointer before anything reads the entries.
        /// </summary>
        [FixedAddressValueType]
        internal unsafe static delegate*<void>* __onexitbegin_app_domain;

        /// <summary>
        /// End of the filled part of the same list, also stored encoded; _initatexit_app_domain
        /// sets it equal to the start, which is how an empty list looks.
        /// </summary>
        [FixedAddressValueType]
        internal unsafe static delegate*<void>* __onexitend_app_domain;

        /// <summary>
        /// Number of addLockRef calls not yet matched by releaseLockRef; addLockRef resets it to 0
        /// when it has to create a new lock object, and releaseLockRef clears the lock object when
        /// the count falls back to 0.
        /// </summary>
        [FixedAddressValueType]
        internal static int lockRefCount;

        /// <summary>
        /// Native copy of a GCHandle value; getLockHandle turns a non-null value back into a
        /// GCHandle, and createLock nulls it before calling setLockObject.
        /// </summary>
        [FixedAddressValueType]
        internal unsafe static void* lockHandle;

        /// <summary>
        /// EncodePointer and DecodePointer are the kernel32 pair that scramble and restore a
        /// pointer with a per-process value; _initatexit_m and _initatexit_app_domain store list
        /// starts from EncodePointer, so each reader must call DecodePointer first.
        /// </summary>
        [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", CallingConvention = CallingConvention.Winapi)]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe void* DecodePointer(void* Ptr);

        [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", CallingConvention = CallingConvention.Winapi)]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        public static extern unsafe void* EncodePointer(void* Ptr);

        /// <summary>
        /// These OpenGL calls act on the rendering context that wglMakeCurrent made current on the
        /// calling thread, so they only take effect on that thread after a context is current;
        /// glPointSize and glLineWidth set sizes in pixels for later point and line drawing.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glPointSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glPointSize(float p0);

        /// <summary>
        /// glDrawArrays takes the primitive mode, the first index and the vertex count, and draws
        /// from the vertex arrays that are currently enabled.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glDrawArrays", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glDrawArrays(uint p0, int p1, int p2);

        [DllImport("opengl32.dll", EntryPoint = "glLineWidth", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glLineWidth(float p0);

        [DllImport("msvcrt.dll", EntryPoint = "delete", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void delete(void* p0);
        internal static unsafe void delete(void* A_0, void* A_1)
        {
        }

        [DllImport("msvcrt.dll", EntryPoint = "new", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void* @new(UInt64 p0);

        /// <summary>
        /// Every pcv.dll import sets SetLastError, so Marshal.GetLastWin32Error right after the
        /// call reports the thread's last Win32 error as it stood on return; pointer arguments are
        /// passed as raw addresses, so the memory behind them must not move during the call.
        /// </summary>
        [DllImport("pcv.dll", EntryPoint = "pcvCalculateProjection", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvCalculateProjection(int* p0, int* p1, int* p2, float* p3, float* p4, Point3Dd* p5, ProjectionImageData* p6);

        [DllImport("msvcrt.dll", EntryPoint = "sqrtf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static float sqrtf(float p0);

        [DllImport("msvcrt.dll", EntryPoint = "afm", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void afm();

        [DllImport("msvcrt.dll", EntryPoint = "afn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void afn(SByte* p0);

        [DllImport("msvcrt.dll", EntryPoint = "afo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void afo(SByte* p0);

        [DllImport("msvcrt.dll", EntryPoint = "afp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe SByte* afp(int p0);

        [DllImport("msvcrt.dll", EntryPoint = "afq", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe SByte* afq(int p0);

        [DllImport("msvcrt.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

        [DllImport("msvcrt.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int __CxxQueryExceptionSize();

        [DllImport("msvcrt.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int __CxxDetectRethrow(void* p0);

        [DllImport("msvcrt.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

        [DllImport("msvcrt.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

        [DllImport("msvcrt.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

        [DllImport("msvcrt.dll", EntryPoint = "afr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void afr(void* p0);

        /// <summary>
        /// memmove copies p2 bytes from p1 to p0 and handles overlapping ranges correctly; it
        /// returns p0.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void* memmove(void* p0, void* p1, UInt64 p2);

        [DllImport("pcv.dll", EntryPoint = "pcvGetVolume", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static double pcvGetVolume(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvGetTrajectoryGlobalDuration", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvGetTrajectoryGlobalDuration(double* p0, double* p1);

        /// <summary>
        /// MarshalAs U1 on the return reads a one-byte C++ bool, so only the low byte decides true
        /// or false; every import here with that attribute on its return or a parameter marshals
        /// the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("pcv.dll", EntryPoint = "pcvStoreTrajectory", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static unsafe bool pcvStoreTrajectory(Point3Dd* p0, Point3Dd* p1, double* p2, int p3);

        [DllImport("pcv.dll", EntryPoint = "pcvIsProjectLoaded", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static bool pcvIsProjectLoaded();

        /// <summary>
        /// The second argument is a pointer to pointers, so the caller supplies an array of
        /// ProjectionImageData addresses together with the int argument.
        /// </summary>
        [DllImport("pcv.dll", EntryPoint = "pcvSetMultiWindow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvSetMultiWindow(int p0, ProjectionImageData** p1);

        [DllImport("pcv.dll", EntryPoint = "pcvFitView", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvFitView(ProjectionImageData* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvFree", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int pcvFree();

        /// <summary>
        /// Sleep suspends the calling thread for p0 milliseconds; 0 gives up the rest of the
        /// current time slice.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void Sleep(UInt32 p0);

        [DllImport("pcv.dll", EntryPoint = "pcvDebug", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int pcvDebug();

        /// <summary>
        /// Two pcvFindPoint imports bind the same export: this one passes two arguments and the
        /// later one adds an int, and C# overload resolution picks between them by argument count.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("pcv.dll", EntryPoint = "pcvFindPoint", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static unsafe bool pcvFindPoint(ProjectionImageData* p0, SnapMouse* p1);

        [DllImport("pcv.dll", EntryPoint = "pcvExportProjectPoints", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvExportProjectPoints(ProjectionImageData* p0, int p1, SByte* p2);

        [DllImport("pcv.dll", EntryPoint = "pcvReleasePageLockPri", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvReleasePageLockPri(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvGetTrajectory", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvGetTrajectory(PcvTrajPos** p0, UInt32* p1, UInt32 p2);

        [DllImport("pcv.dll", EntryPoint = "pcvGetTrajectoryCnt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int pcvGetTrajectoryCnt();

        [DllImport("pcv.dll", EntryPoint = "pcvCreateProjectChannel", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvCreateProjectChannel(SByte* p0, UInt32 p1, ClassificationMask256* p2);

        [DllImport("pcv.dll", EntryPoint = "pcvReInit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt32* pcvReInit();

        [DllImport("pcv.dll", EntryPoint = "pcvSetProjectChannel", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvSetProjectChannel(UInt32 p0, ClassificationMask256* p1);

        [DllImport("pcv.dll", EntryPoint = "pcvGetAvailableChannels", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvGetAvailableChannels(UInt64* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvReleasePageLockSec", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvReleasePageLockSec(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvLockPageSec", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvLockPageSec(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvSetDefaultView", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvSetDefaultView(ProjectionImageData* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvCalculateInterrupt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int pcvCalculateInterrupt();

        [DllImport("pcv.dll", EntryPoint = "pcvSetCpuMemoryUsageLimit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvSetCpuMemoryUsageLimit(UInt64 p0);

        /// <summary>
        /// feof returns nonzero only after a read has already hit end of file, so a loop tests the
        /// result of fgets rather than calling feof before reading.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "feof", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int feof(_iobuf* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvUpdateRequested", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int pcvUpdateRequested();

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("pcv.dll", EntryPoint = "pcvGetProjectInfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static unsafe bool pcvGetProjectInfo(SByte** p0, Int64* p1, Int64* p2, Int64* p3, int* p4, int* p5, int* p6);

        [DllImport("pcv.dll", EntryPoint = "pcvCalcFrameBufMemory", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static UInt64 pcvCalcFrameBufMemory(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

        [DllImport("pcv.dll", EntryPoint = "pcvGetGPUDetectedMemory", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static UInt64 pcvGetGPUDetectedMemory();

        /// <summary>
        /// fclose flushes and closes a stream from fopen_s or _fdopen and returns 0 on success; the
        /// pointer must not be used after the call.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int fclose(_iobuf* p0);

        /// <summary>
        /// atoi converts leading decimal digits after optional whitespace and sign, and returns 0
        /// when none are found, so "0" and "abc" give the same result.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "atoi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int atoi(SByte* p0);

        /// <summary>
        /// strncmp compares at most p2 characters and stops at the first terminator, returning a
        /// negative, zero or positive value like other C comparisons.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "strncmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int strncmp(SByte* p0, SByte* p1, UInt64 p2);

        /// <summary>
        /// fgets reads at most p1 - 1 characters into p0, stops after a newline, always ends the
        /// buffer with a terminator, and returns null at end of file or on error.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "fgets", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe SByte* fgets(SByte* p0, int p1, _iobuf* p2);

        /// <summary>
        /// fopen_s returns 0 on success and writes the stream into *p0; on failure it returns an
        /// error code and sets *p0 to null, so the return value is the check to make.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "fopen_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int fopen_s(_iobuf** p0, SByte* p1, SByte* p2);

        /// <summary>
        /// isspace expects an unsigned char value or EOF; a negative sbyte other than EOF is
        /// outside that range, so such values go through byte before the call.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "isspace", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int isspace(int p0);

        /// <summary>
        /// ShellExecuteW takes UTF-16 strings, here char pointers; the result counts as success
        /// only when greater than 32, and values of 32 or less are error codes cast to HINSTANCE.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe HINSTANCE__* ShellExecuteW(HWND__* p0, char* p1, char* p2, char* p3, char* p4, int p5);

        /// <summary>
        /// strcat_s and strcpy_s take the destination buffer size in p1, counting the terminator;
        /// when the result would not fit they return an error and call the invalid parameter
        /// handler instead of writing past the buffer.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "strcat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int strcat_s(SByte* p0, UInt64 p1, SByte* p2);

        [DllImport("pcv.dll", EntryPoint = "pcvGetLisenseInformation", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvGetLisenseInformation(SByte* p0, SByte* p1, SByte* p2, SByte* p3, SByte* p4, SByte* p5);

        [DllImport("msvcrt.dll", EntryPoint = "strcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int strcpy_s(SByte* p0, UInt64 p1, SByte* p2);

        [DllImport("msvcrt.dll", EntryPoint = "aiw", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe SByte* aiw(SByte* p0, SByte* p1);

        /// <summary>
        /// strnlen stops after p1 characters, so it returns p1 when no terminator appears within
        /// that many bytes.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "strnlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt64 strnlen(SByte* p0, UInt64 p1);

        [DllImport("pcv.dll", EntryPoint = "pcvConvertTexturedModel", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvConvertTexturedModel(int p0, int p1, int p2, Point3Dd* p3, Point3Di* p4, float* p5, int* p6, int* p7, int p8, int p9, Byte* p10, SByte* p11, PointCloudSummary* p12);

        /// <summary>
        /// fseek takes a 32-bit offset, limiting it to about 2 GB; _fseeki64 and _ftelli64 below
        /// take 64-bit offsets. The origin p2 is 0, 1 or 2 for SEEK_SET, SEEK_CUR or SEEK_END.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "fseek", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int fseek(_iobuf* p0, int p1, int p2);

        [DllImport("pcv.dll", EntryPoint = "pcvLoadSurface", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvLoadSurface(int* p0, int* p1, int* p2, Point3Dd** p3, float** p4, int** p5, int** p6, SByte* p7);

        [DllImport("pcv.dll", EntryPoint = "pcvCheckTetra", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvCheckTetra(int* p0, Point3Dd** p1, int* p2, int* p3, int* p4, Point3Dd** p5, int** p6, int** p7, UInt32** p8, SByte* p9);

        [DllImport("pcv.dll", EntryPoint = "pcvCheckTetra2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvCheckTetra2(int* p0, int* p1, Point3Dd** p2, int** p3, UInt32** p4, UInt32** p5, SByte* p6);

        [DllImport("pcv.dll", EntryPoint = "pcvCreateTetraFileFromRaw", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvCreateTetraFileFromRaw(SByte* p0, SByte* p1);

        /// <summary>
        /// The shapelib calls use PreserveSig and no SetLastError; SHPOpen returns the handle that
        /// SHPGetInfo and SHPReadObject read from and SHPClose releases, and each object from
        /// SHPReadObject is released with SHPDestroyObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("shapelib.dll", EntryPoint = "SHPClose", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void SHPClose(SHPInfo* p0);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("shapelib.dll", EntryPoint = "SHPDestroyObject", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void SHPDestroyObject(SHPObject* p0);

        /// <summary>
        /// SHPReadObject reads the shape at index p1, valid from 0 to the entity count from
        /// SHPGetInfo minus 1, and returns null when it fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("shapelib.dll", EntryPoint = "SHPReadObject", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe SHPObject* SHPReadObject(SHPInfo* p0, int p1);

        [DllImport("pcv.dll", EntryPoint = "pcvInitTransformation", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvInitTransformation();

        /// <summary>
        /// SHPGetInfo writes the entity count to p1 and the shape type to p2; p3 and p4 each
        /// receive four doubles holding the minimum and maximum bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("shapelib.dll", EntryPoint = "SHPGetInfo", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void SHPGetInfo(SHPInfo* p0, int* p1, int* p2, double* p3, double* p4);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("shapelib.dll", EntryPoint = "SHPOpen", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe SHPInfo* SHPOpen(SByte* p0, SByte* p1);

        [DllImport("pcv.dll", EntryPoint = "pcvConvertTerraScanProject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvConvertTerraScanProject(SByte* p0, UInt64 p1, UInt32 p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

        [DllImport("pcv.dll", EntryPoint = "pcvSetColorTable", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvSetColorTable(UInt32* p0, UInt32* p1);

        [DllImport("pcv.dll", EntryPoint = "pcvSetMaxChannelWidth", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvSetMaxChannelWidth(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvIsProjectConverted", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvIsProjectConverted(SByte* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvGetCpuMode", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static bool pcvGetCpuMode();

        /// <summary>
        /// GetTickCount64 returns milliseconds since system start as a 64-bit count, so it does not
        /// wrap after about 49.7 days the way the 32-bit tick count does; differences between two
        /// readings give elapsed time.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetTickCount64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static UInt64 GetTickCount64();

        [DllImport("pcv.dll", EntryPoint = "pcvInit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt32* pcvInit(int p0, int p1, UInt64 p2, [MarshalAs(UnmanagedType.U1)] bool p3, SByte* p4);

        [DllImport("pcv.dll", EntryPoint = "pcvSetCpuMode", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvSetCpuMode([MarshalAs(UnmanagedType.U1)] bool p0);

        [DllImport("pcv.dll", EntryPoint = "pcvInitDebug", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvInitDebug(int p0);

        /// <summary>
        /// strrchr returns a pointer to the last occurrence of the character p1 in p0, or null when
        /// it is absent; searching for 0 finds the terminator.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "strrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe SByte* strrchr(SByte* p0, int p1);

        [DllImport("pcv.dll", EntryPoint = "pcvSetMouseMove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvSetMouseMove();

        [DllImport("pcv.dll", EntryPoint = "pcvFitPlane", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt32 pcvFitPlane(Point3Dd* p0, Point3Dd* p1, Point3Dd* p2, UInt32 p3, float p4);

        [DllImport("pcv.dll", EntryPoint = "pcvFitCrossPlane", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt32 pcvFitCrossPlane(Point3Dd* p0, Point3Dd* p1, Point3Dd* p2, UInt32* p3, UInt32 p4, int p5, float p6);

        [DllImport("pcv.dll", EntryPoint = "pcvSearchProject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt32 pcvSearchProject(Point3Dd* p0, UInt32* p1, UInt32 p2, Point3Dd* p3, float p4);

        [DllImport("pcv.dll", EntryPoint = "pcvSearchProjectGroupId", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe UInt32 pcvSearchProjectGroupId(Point3Dd* p0, UInt32* p1, UInt32 p2, Point3Dd* p3, float p4, UInt32 p5);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("pcv.dll", EntryPoint = "pcvFindPoint", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe bool pcvFindPoint(ProjectionImageData* p0, SnapMouse* p1, int p2);

        /// <summary>
        /// PeekMessageW returns nonzero when a message is waiting and never blocks; p4 holds flags
        /// such as PM_REMOVE that decide whether the message is taken off the queue.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PeekMessageW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int PeekMessageW(tagMSG* p0, HWND__* p1, UInt32 p2, UInt32 p3, UInt32 p4);

        [DllImport("pcv.dll", EntryPoint = "pcvResetStereo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvResetStereo(ProjectionImageData* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvCalculateInverseProjection", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvCalculateInverseProjection(ProjectionImageData* p0, SnapMouse* p1);

        [DllImport("pcv.dll", EntryPoint = "pcvSetActiveViewId", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvSetActiveViewId(int p0);

        /// <summary>
        /// ShowCursor changes a display counter rather than setting a state: a nonzero argument
        /// increments it, zero decrements it, and the cursor is visible while the returned counter
        /// is 0 or more, so hide and show calls have to balance.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowCursor", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int ShowCursor(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvSetViewAsync", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvSetViewAsync(ProjectionImageData* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvSetView", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int pcvSetView(ProjectionImageData* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvFindPointBelow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static unsafe bool pcvFindPointBelow(ProjectionImageData* p0, SnapMouse* p1);

        /// <summary>
        /// SiGetEventWinInit fills an SiGetEventData from a window message for SiGetEvent, and
        /// SiOpenWinInit fills the SiOpenData that SiOpen takes; SiInitialize and SiTerminate
        /// bracket their use.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("siappdll.dll", EntryPoint = "SiGetEvent", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe SpwRetVal SiGetEvent(void* p0, int p1, SiGetEventData* p2, SiSpwEvent* p3);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [DllImport("siappdll.dll", EntryPoint = "SiGetEventWinInit", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void SiGetEventWinInit(SiGetEventData* p0, UInt32 p1, UInt64 p2, Int64 p3);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("siappdll.dll", EntryPoint = "SiTerminate", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int SiTerminate();

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [DllImport("siappdll.dll", EntryPoint = "SiOpen", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void* SiOpen(SByte* p0, int p1, SiTypeMask* p2, int p3, SiOpenData* p4);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("siappdll.dll", EntryPoint = "SiOpenWinInit", CallingConvention = CallingConvention.Cdecl)]
        internal extern static unsafe void SiOpenWinInit(SiOpenData* p0, HWND__* p1);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("siappdll.dll", EntryPoint = "SiInitialize", CallingConvention = CallingConvention.Cdecl)]
        internal extern static SpwRetVal SiInitialize();

        /// <summary>
        /// The description is written into the buffer p0 points to, so the caller supplies writable
        /// storage large enough for the text the library produces.
        /// </summary>
        [DllImport("pcv.dll", EntryPoint = "pcvCalculateGetProgressStatusDescription", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void pcvCalculateGetProgressStatusDescription(SByte* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvGetPointDensityStatistics", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static double pcvGetPointDensityStatistics(int p0);

        [DllImport("pcv.dll", EntryPoint = "pcvGetError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal extern static unsafe bool pcvGetError(SByte* p0);

        [DllImport("pcv.dll", EntryPoint = "pcvCalculateGetProgressStatus", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int pcvCalculateGetProgressStatus();

        [DllImport("pcv.dll", EntryPoint = "pcvClear", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void pcvClear(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

        /// <summary>
        /// sinf, cosf and acosf work in radians; acosf returns values from 0 to pi and returns NaN
        /// for inputs outside -1 to 1.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "sinf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static float sinf(float p0);

        [DllImport("msvcrt.dll", EntryPoint = "cosf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static float cosf(float p0);

        [DllImport("msvcrt.dll", EntryPoint = "acosf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static float acosf(float p0);

        /// <summary>
        /// glBegin, glVertex2f and glEnd use immediate mode: vertices go between a glBegin and its
        /// matching glEnd, and most other GL state calls are not allowed inside that pair.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glEnd", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glEnd();

        [DllImport("opengl32.dll", EntryPoint = "glVertex2f", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glVertex2f(float p0, float p1);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glBegin", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static void glBegin(UInt32 p0);

        /// <summary>
        /// glReadPixels copies a p2 by p3 block at (p0, p1) from the buffer chosen by glReadBuffer
        /// into p6 using format p4 and type p5; p6 must hold enough bytes for that size, format and
        /// the current pack alignment.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glReadPixels", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glReadPixels(int p0, int p1, int p2, int p3, UInt32 p4, UInt32 p5, void* p6);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glReadBuffer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static void glReadBuffer(UInt32 p0);

        /// <summary>
        /// glDrawPixels writes a p0 by p1 image from p4 at the current raster position into the
        /// buffer chosen by glDrawBuffer, reading it with format p2 and type p3.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glDrawPixels", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glDrawPixels(int p0, int p1, UInt32 p2, UInt32 p3, void* p4);

        /// <summary>
        /// SwapBuffers presents the back buffer of a double-buffered pixel format on the device
        /// context and returns nonzero on success.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SwapBuffers", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int SwapBuffers(HDC__* p0);

        /// <summary>
        /// gluScaleImage resamples a p1 by p2 image from p4 into a p5 by p6 image in p8; it returns
        /// 0 on success or a GLU error code that gluErrorString turns into text.
        /// </summary>
        [DllImport("glu32.dll", EntryPoint = "gluScaleImage", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int gluScaleImage(UInt32 p0, int p1, int p2, UInt32 p3, void* p4, int p5, int p6, UInt32 p7, void* p8);

        /// <summary>
        /// glColorMask takes GLboolean values as bytes: 0 blocks writes to a channel and 1 allows
        /// them, and the mask also applies to clears.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glColorMask", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static void glColorMask(byte p0, byte p1, byte p2, byte p3);

        /// <summary>
        /// glBlendFunc sets the source and destination factors, which only take effect while
        /// blending is switched on with glEnable.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glBlendFunc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glBlendFunc(UInt32 p0, UInt32 p1);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glDisable", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static void glDisable(UInt32 p0);

        /// <summary>
        /// glDepthFunc sets the comparison used by the depth test, which only runs while it is
        /// enabled with glEnable.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glDepthFunc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static void glDepthFunc(UInt32 p0);

        [DllImport("opengl32.dll", EntryPoint = "glEnable", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glEnable(UInt32 p0);

        [DllImport("opengl32.dll", EntryPoint = "glColor3ub", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glColor3ub(byte p0, byte p1, byte p2);

        /// <summary>
        /// glGenTextures writes p0 new texture names into p1 and glDeleteTextures frees names from
        /// such an array; glBindTexture makes a name current before glTexImage2D, glTexSubImage2D
        /// or glTexParameteri act on it.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glDeleteTextures", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe void glDeleteTextures(int p0, UInt32* p1);

        /// <summary>
        /// glTexImage2D allocates level p1 with internal format p2, size p3 by p4 and border p5,
        /// reading pixels from p8 by format p6 and type p7; glTexSubImage2D later rewrites a region
        /// of that storage without reallocating it.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glTexImage2D", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glTexImage2D(UInt32 p0, int p1, int p2, int p3, int p4, int p5, UInt32 p6, UInt32 p7, void* p8);

        [DllImport("opengl32.dll", EntryPoint = "glTexParameteri", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glTexParameteri(UInt32 p0, UInt32 p1, int p2);

        [DllImport("opengl32.dll", EntryPoint = "glBindTexture", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glBindTexture(UInt32 p0, UInt32 p1);

        [DllImport("opengl32.dll", EntryPoint = "glGenTextures", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glGenTextures(int p0, UInt32* p1);

        /// <summary>
        /// glDrawBuffer chooses which colour buffer later drawing goes to, such as the back buffer
        /// before SwapBuffers.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glDrawBuffer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glDrawBuffer(UInt32 p0);

        /// <summary>
        /// glewInit only works once a context is current; it returns 0 on success and otherwise a
        /// code that glewGetErrorString turns into text.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("glew32.dll", EntryPoint = "glewGetErrorString", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe Byte* glewGetErrorString(UInt32 p0);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("glew32.dll", EntryPoint = "glewInit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static UInt32 glewInit();

        /// <summary>
        /// A window context is set up with GetDC, ChoosePixelFormat, SetPixelFormat,
        /// wglCreateContext and wglMakeCurrent in that order; a window's pixel format can be set
        /// only once, and wglMakeCurrent with a null context releases the current one.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "wglCreateContext", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe HGLRC__* wglCreateContext(HDC__* p0);

        [DllImport("opengl32.dll", EntryPoint = "wglMakeCurrent", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int wglMakeCurrent(HDC__* p0, HGLRC__* p1);

        [DllImport("opengl32.dll", EntryPoint = "wglDeleteContext", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int wglDeleteContext(HGLRC__* p0);

        /// <summary>
        /// glGetError returns and clears one recorded error flag per call, with 0 meaning none, so
        /// draining all flags takes a loop until it returns 0.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("opengl32.dll", EntryPoint = "glGetError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static UInt32 glGetError();

        [DllImport("gdi32.dll", EntryPoint = "SetPixelFormat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int SetPixelFormat(HDC__* p0, int p1, tagPIXELFORMATDESCRIPTOR* p2);

        /// <summary>
        /// ChoosePixelFormat returns the index of the closest match to the descriptor, or 0 when
        /// none fits; that index is what SetPixelFormat takes in p1.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "ChoosePixelFormat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe int ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1);

        [DllImport("user32.dll", EntryPoint = "GetDC", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe HDC__* GetDC(HWND__* p0);

        [DllImport("opengl32.dll", EntryPoint = "glTexSubImage2D", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glTexSubImage2D(UInt32 p0, int p1, int p2, int p3, int p4, int p5, UInt32 p6, UInt32 p7, void* p8);

        /// <summary>
        /// _ftelli64 returns the 64-bit position, or -1 on error; _fseeki64 takes the same 0, 1 or
        /// 2 origins as fseek.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_ftelli64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe Int64 _ftelli64(_iobuf* p0);

        [DllImport("msvcrt.dll", EntryPoint = "_fseeki64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int _fseeki64(_iobuf* p0, Int64 p1, int p2);

        [DllImport("msvcrt.dll", EntryPoint = "aft", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void aft(std._Container_base0* p0);

        [DllImport("msvcrt.dll", EntryPoint = "afu", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe std.locale.id* afu(std.locale.id* p0, UInt64 p1);

        /// <summary>
        /// GLU tessellation runs gluNewTess, gluTessBeginPolygon, gluTessBeginContour,
        /// gluTessVertex per vertex, gluTessEndContour, gluTessEndPolygon and gluDeleteTess; the
        /// vertex pointers passed to gluTessVertex must stay valid until gluTessEndPolygon, because
        /// callbacks such as tessVertexCB receive them then.
        /// </summary>
        [DllImport("glu32.dll", EntryPoint = "gluDeleteTess", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void gluDeleteTess(GLUtesselator* p0);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("glu32.dll", EntryPoint = "gluTessEndPolygon", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe void gluTessEndPolygon(GLUtesselator* p0);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("glu32.dll", EntryPoint = "gluTessEndContour", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe void gluTessEndContour(GLUtesselator* p0);

        [DllImport("glu32.dll", EntryPoint = "gluTessVertex", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void gluTessVertex(GLUtesselator* p0, double* p1, void* p2);

        [DllImport("glu32.dll", EntryPoint = "gluTessBeginContour", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void gluTessBeginContour(GLUtesselator* p0);

        [DllImport("glu32.dll", EntryPoint = "gluTessBeginPolygon", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void gluTessBeginPolygon(GLUtesselator* p0, void* p1);

        [DllImport("opengl32.dll", EntryPoint = "glColor3f", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void glColor3f(float p0, float p1, float p2);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("glu32.dll", EntryPoint = "gluNewTess", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe GLUtesselator* gluNewTess();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("glu32.dll", EntryPoint = "gluErrorString", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe Byte* gluErrorString(UInt32 p0);

        /// <summary>
        /// malloc returns null when the request cannot be met; blocks from it are released with
        /// free.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void* malloc(UInt64 p0);

        [DllImport("opengl32.dll", EntryPoint = "glVertex3dv", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glVertex3dv(double* p0);

        [DllImport("msvcrt.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void free(void* p0);

        /// <summary>
        /// glDrawElements draws p1 indices of type p2 from p3, either a client pointer or an offset
        /// into the bound element buffer, using primitive mode p0.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glDrawElements", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void glDrawElements(UInt32 p0, int p1, UInt32 p2, void* p3);

        /// <summary>
        /// Returns the string length capped at _MaxCount, answering 0 for a null pointer instead of
        /// passing it to strnlen; for example "abc" with a cap of 2 gives 2, and null gives 0.
        /// </summary>
        internal static unsafe ulong strnlen_s(SByte* _Str, ulong _MaxCount)
        {
            ulong result;
            if (_Str == null)
            {
                result = 0uL;
            }
            else
            {
                result = strnlen(_Str, _MaxCount);
            }
            return result;
        }

        /// <summary>
        /// Passes both pointers unchanged to aiw and returns its result.
        /// </summary>
        internal unsafe static SByte* strstr(SByte* _Str, SByte* _SubStr)
        {
            return aiw(_Str, _SubStr);
        }

        [SuppressUnmanagedCodeSecurity]
        [DllImport("pcv.dll", EntryPoint = "pcvSetViewWaitIdle", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe int pcvSetViewWaitIdle(ProjectionImageData* p0);

        /// <summary>
        /// __iob_func returns the C runtime's standard stream array; _open_osfhandle and _fdopen
        /// turn an OS handle, such as one from GetStdHandle, into a C file descriptor and then a
        /// stream.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__iob_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe _iobuf* __iob_func();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("msvcrt.dll", EntryPoint = "_fdopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static unsafe _iobuf* _fdopen(int p0, SByte* p1);

        [DllImport("msvcrt.dll", EntryPoint = "_open_osfhandle", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int _open_osfhandle(Int64 p0, int p1);

        /// <summary>
        /// GetStdHandle takes STD_INPUT_HANDLE, STD_OUTPUT_HANDLE or STD_ERROR_HANDLE, whose values
        /// are -10, -11 and -12 cast to UInt32.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetStdHandle", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void* GetStdHandle(UInt32 p0);

        /// <summary>
        /// AllocConsole fails when the process already has a console, returning 0 in that case.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "AllocConsole", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static int AllocConsole();

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void* _getFiberPtrId();

        /// <summary>
        /// _amsg_exit ends the process with the C runtime's error message for code p0 and does not
        /// return.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void _amsg_exit(int p0);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void __security_init_cookie();

        /// <summary>
        /// _cexit runs the C runtime's atexit and termination routines and flushes streams without
        /// ending the process; exitInDefaultDomain calls it.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void _cexit();

        [DllImport("msvcrt.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

        /// <summary>
        /// terminate ends the process through the C++ terminate handler and does not return.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("msvcrt.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        internal extern static void terminate();

        /// <summary>
        /// Passes the container to acm unchanged.
        /// </summary>
        internal unsafe static void ack(std.em* container)
        {
            acm(container);
        }

        /// <summary>
        /// Calls abt with the value, true and 0 as its other arguments.
        /// </summary>
        internal unsafe static void abr(std.bu* value)
        {
            abt(value, true, 0uL);
        }

        /// <summary>
        /// GLU begin callback: which is the primitive type GLU chose for the next run of vertices
        /// and serves as an index into Tesselator.instance.storage, so storage needs an entry at
        /// that index; that entry becomes active and opens a new element before any vertex arrives.
        /// </summary>
        internal static void tessBeginCB(uint which)
        {
            Tesselator tesselator = Tesselator.instance;
            tesselator.active = tesselator.storage[(int)which];
            Tesselator.instance.active.startNewElem();
        }

        /// <summary>
        /// GLU vertex callback: data is the pointer handed to gluTessVertex; it is drawn at once
        /// with glVertex3dv, which reads three doubles from it, and then recorded in the active
        /// entry, so the vertex layout has to begin with its x, y and z doubles.
        /// </summary>
        internal unsafe static void tessVertexCB(void* data)
        {
            glVertex3dv((double*)data);
            Tesselator.instance.active.insertVertex((TesselationVertex*)data);
        }

        /// <summary>
        /// Closes the element that tessBeginCB opened on the same active entry; GLU pairs every
        /// begin with an end.
        /// </summary>
        internal static void tessEndCB()
        {
            Tesselator.instance.active.endCurrentElem();
        }

        /// <summary>
        /// Packs 8-bit channels into a 16-bit 5-6-5 value, red in bits 11 to 15, green in 5 to 10,
        /// blue in 0 to 4, rounding each channel to its width; for example (255, 255, 255) gives
        /// 65535, (128, 128, 128) gives fields 16, 32, 16, and (0, 0, 0) gives 0.
        /// </summary>
        internal static ushort rgb565(int r, int g, int b)
        {
            // Each channel is scaled by its field maximum, 31 or 63, plus 128, which is the
            // rounding term for the divide by 255 done below with shifts.
            int red = r * 31 + 128;
            int green = g * 63 + 128;
            int blue = b * 31 + 128;
            // Each term computes (v + (v >> 8)) >> 8, which equals v / 255 for these ranges, and
            // places it in its field; for red with r = 255, v = 8033 gives (248 + 64264) & -2048 =
            // 63488, the top five bits. Nothing clamps inputs above 255, and the cast keeps only
            // the low 16 bits.
            return (ushort)(((red >> 5 & -8) + red * 8 & -2048) + ((green >> 8) + green >> 3 & -32) + ((blue >> 8) + blue >> 8));
        }

        /// <summary>
        /// Returns true when __native_dllmain_reason is uint.MaxValue, and otherwise only when it
        /// is neither 0 nor 1, which are the process-detach and process-attach reasons of the
        /// Windows DllMain convention.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool isSafeForManagedCode()
        {
            bool result;
            if (__native_dllmain_reason == uint.MaxValue)
            {
                result = true;
            }
            else
            {
                result = __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
            }
            return result;
        }

        /// <summary>
        /// Throws a ModuleLoadExceptionHandlerException that carries both the first failure and the
        /// one raised while handling it, so cleanUpAfterLoadFailure loses neither.
        /// </summary>
        internal static void throwNestedModuleLoadException(Exception innerException, Exception nestedException)
        {
            throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
        }

        /// <summary>
        /// Throws a ModuleLoadException with the given text and no inner exception.
        /// </summary>
        internal static void throwModuleLoadException(string errorMessage)
        {
            throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
        }

        /// <summary>
        /// languageSupportInitialize uses this overload with the message held in its gcroot and the
        /// exception that stopped the load.
        /// </summary>
        internal static void throwModuleLoadException(string errorMessage, Exception innerException)
        {
            throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
        }

        /// <summary>
        /// registerUnloadEvents passes domainUnload through here, so that handler is added to
        /// ModuleUninitializer.
        /// </summary>
        internal static void registerModuleUninitializer(EventHandler handler)
        {
            CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
        }

        /// <summary>
        /// Returns 0 whatever cookie holds.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static int adp(void* cookie)
        {
            GC.KeepAlive(2147483647);
            return 0;
        }

        /// <summary>
        /// True when adq() holds and zk is false, or when adr() holds, zn is false and
        /// __native_startup_state is 0.
        /// </summary>
        [SecuritySafeCritical]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool ads()
        {
            return (adq() && !zk) || (adr() && !zn && __native_startup_state == 0);
        }

        /// <summary>
        /// Returns zm as it stands.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool adt()
        {
            return zm;
        }

        /// <summary>
        /// Lets a later initialization mark the module again; until then domainUnload skips its
        /// teardown.
        /// </summary>
        internal static void resetModuleInitialized()
        {
            moduleInitialized = 0;
        }

        /// <summary>
        /// Writing 0 lets the Interlocked.Exchange in domainUnload succeed once more.
        /// </summary>
        internal static void resetModuleUninitialized()
        {
            moduleUninitialized = 0;
        }

        /// <summary>
        /// Sets yv to false.
        /// </summary>
        internal static void adx()
        {
            yv = false;
        }

        /// <summary>
        /// Puts yt back to the default value of Progress.State.
        /// </summary>
        internal static void ady()
        {
            yt = default(CrtImplementationDetails.Progress.State);
        }

        /// <summary>
        /// Puts zb back to the default value of Progress.State.
        /// </summary>
        internal static void adz()
        {
            zb = default(CrtImplementationDetails.Progress.State);
        }

        /// <summary>
        /// Puts zl back to the default value of Progress.State.
        /// </summary>
        internal static void aea()
        {
            zl = default(CrtImplementationDetails.Progress.State);
        }

        /// <summary>
        /// Puts yy back to the default value of Progress.State.
        /// </summary>
        internal static void aeb()
        {
            yy = default(CrtImplementationDetails.Progress.State);
        }

        /// <summary>
        /// Stores this stage's failure text in the support root before calling adu, so if adu
        /// throws, any handler that reads the root with gcrootGet reports this stage.
        /// </summary>
        [SecurityCritical]
        internal unsafe static void initializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support)
        {
            gcrootSet((gcroot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
            adu();
        }

        /// <summary>
        /// Stores this stage's failure text first, then hooks domainUnload into module
        /// uninitialization, so a failure while registering reports this message.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void registerUnloadEvents(CrtImplementationDetails.LanguageSupport* support)
        {
            gcrootSet((gcroot*)support, "The C++ module failed to load during registration for the unload events.\n");
            registerModuleUninitializer(new EventHandler(domainUnload));
        }

        /// <summary>
        /// domainUnload and cleanUpAfterLoadFailure both call this before deciding whether to call
        /// ael.
        /// </summary>
        [SecurityCritical]
        internal static void callAppExitCallback()
        {
            _app_exit_callback();
        }

        /// <summary>
        /// Runs _exit_callback and clears zk; when zr is set it calls _cexit, puts
        /// __native_startup_state back to uninitialized and clears zr, in that order, so the state
        /// reset follows the C runtime's termination. zn is cleared in every case, and the result
        /// is 0 regardless of cookie.
        /// </summary>
        [SecurityCritical]
        internal unsafe static int exitInDefaultDomain(void* cookie)
        {
            _exit_callback();
            zk = false;
            if (zr)
            {
                _cexit();
                __native_startup_state = __enative_startup_state.__uninitialized;
                zr = false;
            }
            zn = false;
            return 0;
        }

        /// <summary>
        /// Unload handler: the teardown runs only if the module was initialized and only on the
        /// first call. Each run lowers appDomainRefCount and calls the exit callback; when the
        /// count reaches 0, for example from 1 to 0, ael runs too, while a drop from 2 to 1 skips
        /// it.
        /// </summary>
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [PrePrepareMethod]
        [SecurityCritical]
        internal static void domainUnload(object source, EventArgs arguments)
        {
            if (moduleInitialized != 0 && Interlocked.Exchange(ref moduleUninitialized, 1) == 0)
            {
                // The count drops before the exit callback runs; if the callback throws, ael is
                // not reached even for the last reference.
                bool lastReference = Interlocked.Decrement(ref appDomainRefCount) == 0;
                callAppExitCallback();
                if (lastReference)
                {
                    ael();
                }
            }
        }

        /// <summary>
        /// Reverses the count raised in languageSupportInitialize and runs the same exit steps as
        /// domainUnload, without its once-only guard; any exception from those steps is wrapped
        /// together with innerException in a nested load exception.
        /// </summary>
        [DebuggerStepThrough]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [SecurityCritical]
        internal unsafe static void cleanUpAfterLoadFailure(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
        {
            try
            {
                bool lastReference = Interlocked.Decrement(ref appDomainRefCount) == 0;
                callAppExitCallback();
                if (lastReference)
                {
                    ael();
                }
            }
            catch (Exception ex)
            {
                throwNestedModuleLoadException(innerException, ex);
            }
        }

        /// <summary>
        /// Allocates the GCHandle that gcrootSet and gcrootGet later use and returns the same
        /// pointer; it has to run before either of them, and languageSupportDestroy frees the
        /// handle.
        /// </summary>
        [SecurityCritical]
        internal unsafe static CrtImplementationDetails.LanguageSupport* languageSupportCreate(CrtImplementationDetails.LanguageSupport* support)
        {
            gcrootAlloc((gcroot*)support);
            return support;
        }

        /// <summary>
        /// Frees the handle from languageSupportCreate and zeroes the slot; gcrootGet and gcrootSet
        /// on the same support fail after this.
        /// </summary>
        [SecurityCritical]
        internal unsafe static void languageSupportDestroy(CrtImplementationDetails.LanguageSupport* support)
        {
            gcrootFree((gcroot*)support);
        }

        /// <summary>
        /// Loads the module's language support: it stores a generic failure message, raises
        /// appDomainRefCount, then calls aei. On any exception the count is lowered again only if
        /// it was raised, and a ModuleLoadException is thrown with whatever message the support
        /// root holds at that moment, so a later stage that sets its own text is the one reported.
        /// </summary>
        [DebuggerStepThrough]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [SecurityCritical]
        internal unsafe static void languageSupportInitialize(CrtImplementationDetails.LanguageSupport* support)
        {
            bool registered = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                gcrootSet((gcroot*)support, "The C++ module failed to load.\n");
                // The empty try with a finally is a constrained region: the increment and the flag
                // assignment in the finally run together without interruption by a thread abort,
                // so registered is true exactly when the count was raised.
                RuntimeHelpers.PrepareConstrainedRegions();
                try
                {
                }
                finally
                {
                    Interlocked.Increment(ref appDomainRefCount);
                    registered = true;
                }
                // Remaining startup steps; anything they throw reaches the handler below with the
                // count already raised.
                aei(support);
            }
            catch (Exception ex)
            {
                // Skipping cleanup when the increment never happened keeps appDomainRefCount from
                // dropping below the value it had before this call.
                if (registered)
                {
                    cleanUpAfterLoadFailure(support, ex);
                }
                // gcrootGet returns the latest text set on support, which may be a stage message
                // rather than the generic one above.
                throwModuleLoadException(gcrootGet((gcroot*)support), ex);
            }
        }

        /// <summary>
        /// GCHandle.Alloc(null) gives a normal handle with no target; its IntPtr value goes into
        /// the first 8 bytes of root, so gcroot storage has to be at least that large.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static gcroot* gcrootAlloc(gcroot* root)
        {
            IntPtr handle = (IntPtr)GCHandle.Alloc(null);
            *(long*)root = (long)handle;
            return root;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void gcrootFree(gcroot* root)
        {
            IntPtr pointer = new IntPtr(*(long*)root);
            GCHandle handle = (GCHandle)pointer;
            handle.Free();
            *(long*)root = 0L;
        }

        /// <summary>
        /// Replaces the handle's target with message and returns root, so calls such as
        /// initializeDefaultAppDomain can swap the failure text before each stage.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static gcroot* gcrootSet(gcroot* root, string message)
        {
            IntPtr pointer = new IntPtr(*(long*)root);
            GCHandle handle = (GCHandle)pointer;
            handle.Target = message;
            return root;
        }

        /// <summary>
        /// Casts the target to string: a null target gives null, and a target of any other type
        /// throws InvalidCastException.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static string gcrootGet(gcroot* root)
        {
            IntPtr pointer = new IntPtr(*(long*)root);
            GCHandle handle = (GCHandle)pointer;
            return (string)handle.Target;
        }

        /// <summary>
        /// Returns the handle boxed as a ValueType, or null when lockHandle is null, so callers
        /// check for null before unboxing.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static ValueType getLockHandle()
        {
            if (lockHandle != null)
            {
                IntPtr pointer = new IntPtr(lockHandle);
                return (GCHandle)pointer;
            }
            return null;
        }

        /// <summary>
        /// Clears lockHandle before setLockObject stores the new object.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void createLock(object value)
        {
            lockHandle = null;
            setLockObject(value);
        }

        /// <summary>
        /// Existence is judged by getLockObject returning non-null, not by lockHandle.
        /// </summary>
        [SecuritySafeCritical]
        [return: MarshalAs(UnmanagedType.U1)]
        [DebuggerStepThrough]
        internal static bool isLockCreated()
        {
            return getLockObject() != null;
        }

        /// <summary>
        /// Creates the lock object on first use and counts references: the first call creates it
        /// and takes the count from 0 to 1, a second call makes it 2, and two releaseLockRef calls
        /// bring it back to 0 and clear the object.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static void addLockRef()
        {
            if (!isLockCreated())
            {
                createLock(new object());
                lockRefCount = 0;
            }
            lockRefCount++;
        }

        /// <summary>
        /// Must pair with an earlier addLockRef; the object is cleared only when the count lands
        /// exactly on 0.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static void releaseLockRef()
        {
            lockRefCount--;
            if (lockRefCount == 0)
            {
                clearLockObject();
            }
        }

        /// <summary>
        /// Monitor.Enter throws ArgumentNullException when getLockObject returns null, so the lock
        /// has to exist; tryEnterLock checks that first.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static void enterLock()
        {
            Monitor.Enter(getLockObject());
        }

        /// <summary>
        /// The calling thread must hold the monitor, or Monitor.Exit throws
        /// SynchronizationLockException.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static void exitLock()
        {
            Monitor.Exit(getLockObject());
        }

        /// <summary>
        /// Returns whether the monitor was entered; the check covers only the lock's existence, and
        /// the call still blocks while another thread holds the monitor.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool tryEnterLock()
        {
            bool result = false;
            if (isLockCreated())
            {
                enterLock();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns false without touching the monitor when no lock object exists, mirroring
        /// tryEnterLock.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool tryExitLock()
        {
            bool result = false;
            if (isLockCreated())
            {
                exitLock();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Adds a reference, creating the lock if needed, then reports whether a lock object now
        /// exists.
        /// </summary>
        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        [SecurityCritical]
        internal static bool initLock()
        {
            addLockRef();
            return isLockCreated();
        }

        /// <summary>
        /// Undoes one initLock through releaseLockRef.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static void termLock()
        {
            releaseLockRef();
        }

        /// <summary>
        /// Sets up the exit list when initLock reports a lock: 256 bytes from AllocHGlobal give 32
        /// slots of 8 bytes, the start is stored encoded and the end equals the start, meaning
        /// empty. Returns 1 in that case and 0 otherwise, leaving the list fields untouched;
        /// AllocHGlobal throws OutOfMemoryException rather than returning zero.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal unsafe static int _initatexit_m()
        {
            bool expected = true;
            int result = 0;
            if (initLock() == expected)
            {
                IntPtr memory = Marshal.AllocHGlobal(256);
                __onexitbegin_m = (delegate*<void>*)EncodePointer(memory.ToPointer());
                // End equal to start marks the list as empty; the end copy is also encoded.
                __onexitend_m = __onexitbegin_m;
                __exit_list_size = 32uL;
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Same setup as _initatexit_m for the app-domain list, except that it returns 1 even when
        /// initLock reports false and the list fields are left as they were.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal unsafe static int _initatexit_app_domain()
        {
            int result = 1;
            if (initLock() == true)
            {
                IntPtr memory = Marshal.AllocHGlobal(256);
                __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
                __onexitend_app_domain = __onexitbegin_app_domain;
                __exit_list_size_app_domain = 32uL;
            }
            return result;
        }

        /// <summary>
        /// Takes the handle from the module that holds the ThisModule type, so method tokens are
        /// resolved against that module.
        /// </summary>
        [DebuggerStepThrough]
        internal static ModuleHandle getThisModuleHandle()
        {
            return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
        }

        /// <summary>
        /// The incoming value is never called: its numeric value serves as a metadata method token
        /// of this module, ResolveMethodHandle maps it to a method, and GetFunctionPointer returns
        /// that method's callable entry, cast back to a function pointer type.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static delegate*<void*> resolveFunctionPointer(delegate*<void*> methodToken)
        {
            ModuleHandle moduleHandle = Module1.getThisModuleHandle();
            // The cast keeps the low 32 bits, the width of a metadata token; a MethodDef token
            // such as 0x06000010 keeps its table byte and row number.
            RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
            IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
            return (delegate*<void*>)functionPointer.ToPointer();
        }
    }
}
