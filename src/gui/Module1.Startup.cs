using System;
using System.Runtime.InteropServices;

// The C++/CLI start-up members that Module1's own lines use, in their plainest form; no job runs through them.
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
        internal static int zo;
        internal static bool zr;
        internal static ulong zy;
        internal unsafe static delegate*<void>* zz;
        internal unsafe static delegate*<void>* aaa;
        internal static uint __native_dllmain_reason = uint.MaxValue;
        internal static __enative_startup_state __native_startup_state;
        internal static object aad;

        internal static bool adq() => false;

        internal static bool adr() => false;

        internal static void adu()
        {
        }

        internal unsafe static void aei(f.LanguageSupport* support)
        {
        }

        internal static void ael()
        {
        }

        internal static void aey(object value) => aad = value;

        internal static object aez() => aad;

        internal static void afa() => aad = null;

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

        internal unsafe static void ace(glm.detail.q* target, glm.detail.q* source) => *target = *source;

        // GLSL sources of ActiveShape; the display thread draws with the fixed pipeline, so they stay empty.
        internal unsafe static sbyte* gk => null;
        internal unsafe static sbyte* gl => null;
        internal unsafe static sbyte* gm => null;
        internal unsafe static sbyte* gn => null;
    }
}

namespace f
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
        internal static readonly ModuleUninitializer _ModuleUninitializer = new();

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

internal struct fz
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
