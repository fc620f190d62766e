using System;
using System.Runtime.InteropServices;

// The C++/CLI start-up members that Module1's own lines use, in their plainest form; nothing calls them at run time.
namespace gui
{
    internal enum __enative_startup_state
    {
        __uninitialized,
        __initializing,
        __initialized
    }

    internal partial class Module1
    {
        internal static bool zk;
        internal static bool zm;
        internal static bool zn;
        internal static int appDomainRefCount;
        internal static bool zr;
        internal static ulong __exit_list_size;
        internal unsafe static delegate*<void>* __onexitbegin_m;
        internal unsafe static delegate*<void>* __onexitend_m;
        internal static uint __native_dllmain_reason = uint.MaxValue;
        internal static __enative_startup_state __native_startup_state;
        internal static object lockObject;

        /// <summary>
        /// Both adq and adr always return false, so a branch on them never takes the true side.
        /// </summary>
        internal static bool adq() => false;

        internal static bool adr() => false;

        internal static void adu()
        {
        }

        internal unsafe static void aei(CrtImplementationDetails.LanguageSupport* support)
        {
        }

        internal static void ael()
        {
        }

        /// <summary>
        /// lockObject is one shared static. Setting it replaces whatever an earlier caller stored,
        /// and clearLockObject leaves it null.
        /// </summary>
        internal static void setLockObject(object value) => lockObject = value;

        internal static object getLockObject() => lockObject;

        internal static void clearLockObject() => lockObject = null;

        internal static void _app_exit_callback()
        {
        }

        internal static void _exit_callback()
        {
        }

        internal unsafe static void acm(std.em* container)
        {
        }

        internal unsafe static void abt(std.bu* value, bool a, ulong b)
        {
        }

        /// <summary>
        /// Copies the whole struct by value. Both pointers must point at valid q values; passing
        /// the same pointer for both changes nothing.
        /// </summary>
        internal unsafe static void assign(glm.detail.q* target, glm.detail.q* source) => *target = *source;

        // GLSL sources of ActiveShape; the display thread draws with the fixed pipeline, so they stay empty.
        internal unsafe static sbyte* shapeFragmentShader => null;
        internal unsafe static sbyte* shapeAnaglyphFragmentShader => null;
        internal unsafe static sbyte* shapeAnaglyphVertexShader => null;
        internal unsafe static sbyte* shapeVertexShader => null;
    }
}

namespace CrtImplementationDetails
{
    internal struct Progress
    {
        internal struct State
        {
        }
    }

    internal struct LanguageSupport
    {
    }

    internal class ThisModule
    {
    }

    /// <summary>
    /// The two-argument form keeps the inner exception as InnerException for whoever catches it.
    /// </summary>
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception inner, Exception nested) : base(message, inner)
        {
        }
    }

    internal class ModuleUninitializer
    {
        /// <summary>
        /// This is the one shared instance.
        /// </summary>
        internal static readonly ModuleUninitializer _ModuleUninitializer = new();

        /// <summary>
        /// Each call adds another DomainUnload subscriber, so adding the same handler twice runs it
        /// twice.
        /// </summary>
        internal void AddHandler(EventHandler handler) => AppDomain.CurrentDomain.DomainUnload += handler;
    }
}

namespace std
{
    internal struct em
    {
    }

    internal struct bu
    {
    }

    internal struct _Container_base0
    {
    }

    internal struct locale
    {
        internal struct id
        {
        }
    }
}

internal struct gcroot
{
    private long handle;
}

internal struct _iobuf
{
}

internal struct _s__ThrowInfo
{
}

internal struct _EXCEPTION_POINTERS
{
}
