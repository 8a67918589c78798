/*
 * Holds the managed side of a mixed native and managed module: startup and shutdown bookkeeping, a
 * GC-handle slot that carries the current load-failure message, a counted lock object, encoded
 * exit-function lists, and thin wrappers over COM interfaces, BSTR, VARIANT, string resources and
 * wide-string buffers. Loading goes through RunInitWithCleanup, which counts the domain in
 * DomainCount, runs initialization, and on failure undoes the count and rethrows with whatever
 * message the slot holds. Unloading goes through OnAppDomainUnload, which runs once per guard
 * reset and tears down the native runtime when the last domain leaves. Most wrapper families keep
 * their pointer in the first eight bytes of the wrapped struct, with zero meaning empty.
 */
#pragma warning disable 0108

using System;
using System.Drawing;
using System.Diagnostics;
using System.Security;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Reflection.Emit;

using ComTypes = global::System.Runtime.InteropServices.ComTypes;

internal static partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these fields at one address for the life of the domain.
    /// The four Progress.State fields record how far each stage got, and the Reset*State methods
    /// further down return them to Nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static global::CrtImplementationDetails.Progress.State ProcessState;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool AppExitPending;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static global::CrtImplementationDetails.Progress.State DomainState;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static global::CrtImplementationDetails.Progress.State ThreadState;
    /// <summary>
    /// Zero until OnAppDomainUnload claims it with Interlocked.Exchange. The first caller that
    /// swaps 0 for 1 runs the unload work, and every later caller sees 1 and does nothing until
    /// ResetExitGuard stores 0 again.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ExitGuardFlag;
    /// <summary>
    /// Must be non-zero for OnAppDomainUnload to do anything. ResetExitHooks sets it to 0, which
    /// turns the unload handler into a no-op.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ExitHooksEnabled;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static global::CrtImplementationDetails.Progress.State ModuleState;
    /// <summary>
    /// Capacity, in entries, of the per-domain exit list. _initatexit_app_domain sets it to 32,
    /// which matches its 256-byte buffer at eight bytes per function pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start and end of the per-domain exit list, both stored in encoded form by
    /// _initatexit_app_domain. Begin equal to end means the list has no entries.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Nesting count for the lock object. EnsureValueHandle adds one per call, and
    /// DecrementLockDepth or DecrementLockDepthAgain removes one, releasing the handle when the
    /// count returns to zero.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int LockDepth;
    /// <summary>
    /// Raw GCHandle value for the value-handle object, or null when none is held.
    /// SetValueHandleObject and EnsureValueHandle null it before calling StoreValueHandle.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static void* ValueHandle;
    /// <summary>
    /// The declarations from here on bind managed names to unmanaged entry points. Those with
    /// DllImport load from the library named LanvaNo using cdecl and record the last Win32 error;
    /// those marked only with MethodImplOptions.Unmanaged and PreserveSig carry no library name.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* _getFiberPtrId();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void _amsg_exit(
        int p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void __security_init_cookie();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void Sleep(
        uint p0);

    /// <summary>
    /// RunInitWithCleanup calls this with the message text from the GC-handle slot and the caught
    /// exception, or with null when the thrown object was not an Exception.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ThrowModuleLoadException(
        string p0,
        global::System.Exception p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ThrowModuleLoadException(
        string p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReportFatalErrorNoArgs();

    /// <summary>
    /// RunFailedInitCleanup uses this to attach a cleanup failure to the exception that aborted
    /// initialization, so the original error stays the outer one.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void SetInnerException(
        global::System.Exception p0,
        global::System.Exception p1);

    /// <summary>
    /// InitializeUninitializer registers OnAppDomainUnload through this call.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void AddDomainUnloadHandler(
        global::System.EventHandler p0);

    /// <summary>
    /// RunProcessExit calls this only while NativeExitPending is set.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void _cexit();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void terminate();

    /// <summary>
    /// The exit-list pointers are stored through this call, so they have to pass through
    /// _decode_pointer before they are dereferenced.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* _encode_pointer(
        void* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* _decode_pointer(
        void* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* _encoded_null();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int __FrameUnwindFilter(
        global::_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// The size argument counts wide characters including the terminator, which is why
    /// FormatToBuffer is handed nLength + 1.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int vswprintf_s(
        char* p0,
        ulong p1,
        char* p2,
        sbyte* p3);

    /// <summary>
    /// Returns the formatted length in characters without the terminator. FormatString uses it to
    /// size the buffer before formatting.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int _vscwprintf(
        char* p0,
        sbyte* p1);

    /// <summary>
    /// Both size arguments are in bytes, which is why MoveWideChars doubles its character counts.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int memmove_s(
        void* p0,
        ulong p1,
        void* p2,
        ulong p3);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::HINSTANCE__* GetResourceInstance(
        global::ATL.CAtlBaseModule* p0,
        int p1);

    /// <summary>
    /// Takes the type before the name, the reverse of FindResourceW. The two
    /// FindStringResourceImage overloads order their arguments to match each function.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::HRSRC__* FindResourceExW(
        global::HINSTANCE__* p0,
        char* p1,
        char* p2,
        ushort p3);

    /// <summary>
    /// Used to zero fixed-size structures: 40 bytes for a critical-section wrapper and 24 for
    /// dispatch parameters.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* memset(
        void* p0,
        int p1,
        ulong p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InitializeCriticalSection(
        global::_RTL_CRITICAL_SECTION* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static ulong wcslen(
        char* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::HRSRC__* FindResourceW(
        global::HINSTANCE__* p0,
        char* p1,
        char* p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* LoadResource(
        global::HINSTANCE__* p0,
        global::HRSRC__* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* LockResource(
        void* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static uint SizeofResource(
        global::HINSTANCE__* p0,
        global::HRSRC__* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void RaiseException(
        uint p0,
        uint p1,
        uint p2,
        ulong* p3);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void DeleteCriticalSection(
        global::_RTL_CRITICAL_SECTION* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int OleRun(
        global::IUnknown* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int CoCreateInstance(
        global::_GUID* p0,
        global::IUnknown* p1,
        uint p2,
        global::_GUID* p3,
        void** p4);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* AllocateGcHandle(
        ulong p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int VarBstrCat(
        char* p0,
        char* p1,
        char** p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static char* SysAllocStringLen(
        char* p0,
        uint p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void _CxxThrowException(
        void* p0,
        global::_s__ThrowInfo* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int GetActiveObject(
        global::_GUID* p0,
        void* p1,
        global::IUnknown** p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int StringFromGUID2(
        global::_GUID* p0,
        char* p1,
        int p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int CLSIDFromProgID(
        char* p0,
        global::_GUID* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* LoadImageW(
        global::HINSTANCE__* p0,
        char* p1,
        uint p2,
        int p3,
        int p4,
        uint p5);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::HINSTANCE__* GetModuleHandleW(
        char* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int RegQueryValueExW(
        global::HKEY__* p0,
        char* p1,
        uint* p2,
        uint* p3,
        byte* p4,
        uint* p5);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int RegOpenKeyExW(
        global::HKEY__* p0,
        char* p1,
        uint p2,
        uint p3,
        global::HKEY__** p4);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int RegCloseKey(
        global::HKEY__* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void __CxxUnregisterExceptionObject(
        void* p0,
        int p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static int __CxxQueryExceptionSize();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int __CxxDetectRethrow(
        void* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int __CxxRegisterExceptionObject(
        void* p0,
        void* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int __CxxExceptionFilter(
        void* p0,
        void* p1,
        int p2,
        void* p3);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void _com_issue_errorex(
        int p0,
        global::IUnknown* p1,
        global::_GUID* p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int lstrlenW(
        char* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* LocalFree(
        void* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int VariantClear(
        global::tagVARIANT* p0);

    /// <summary>
    /// IsEqualGUID compares exactly 16 bytes with this.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int memcmp(
        void* p0,
        void* p1,
        ulong p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int VariantCopy(
        global::tagVARIANT* p0,
        global::tagVARIANT* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void VariantInit(
        global::tagVARIANT* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void FreeBuffer(
        void* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void SysFreeString(
        char* p0);

    /// <summary>
    /// AllocateRawMemory forwards its byte count here unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* AllocateMemory(
        ulong p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static uint SysStringLen(
        char* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int memcpy_s(
        void* p0,
        ulong p1,
        void* p2,
        ulong p3);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static uint SysStringByteLen(
        char* p0);

    /// <summary>
    /// CloneBstr copies a BSTR by its byte length through this call, so embedded null characters
    /// and odd byte counts survive the copy.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static char* SysAllocStringByteLen(
        sbyte* p0,
        uint p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static char* SysAllocString(
        char* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static char* ConvertStringToBstr(
        sbyte* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void delete(
        void* p0);

    /// <summary>
    /// The pointer wrappers below call this with one fixed HRESULT when asked for the interface of
    /// an empty slot. ThrowIfFailed calls it for any negative code.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void _com_issue_error(
        int p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static double SquareRoot(
        double p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static int _purecall();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int CoRegisterMessageFilter(
        global::IMessageFilter* p0,
        global::IMessageFilter** p1);

    /// <summary>
    /// InvokeMethodWithParams forwards its variable-argument block here as a raw sbyte pointer,
    /// together with the positional and named argument counts.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int InvokeDispatchWithArgs(
        global::DispatchDriver* p0,
        int p1,
        ushort p2,
        global::tagVARIANT* p3,
        uint p4,
        uint p5,
        sbyte* p6);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int VariantChangeType(
        global::tagVARIANT* p0,
        global::tagVARIANT* p1,
        ushort p2,
        ushort p3);

    /// <summary>
    /// AtlA2WHelper passes -1 as the source length so the input is read up to and including its
    /// null terminator. The last argument is the destination capacity in wide characters.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int MultiByteToWideChar(
        uint p0,
        uint p1,
        sbyte* p2,
        int p3,
        char* p4,
        int p5);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int lstrlenA(
        sbyte* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static char* wcscpy(
        char* p0,
        char* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static ulong strlen(
        sbyte* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* CopyMemory(
        void* p0,
        void* p1,
        ulong p2);


    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainProcessAttach()
    {
        // True whenever __native_dllmain_reason holds any value other than uint.MaxValue. XOR with
        // uint.MaxValue gives zero only for uint.MaxValue itself, so a stored 0 gives 0 ^
        // uint.MaxValue, which is non-zero, and the method returns true.
        return 0 != (__native_dllmain_reason ^ uint.MaxValue);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainDetach()
    {
        // True only when the stored reason is exactly 1.
        return 1 == __native_dllmain_reason;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainProcessDetach()
    {
        // True only when the stored reason is exactly 0.
        return 0 == __native_dllmain_reason;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsVcclritAttach()
    {
        // Applies the same XOR test as IsDllMainProcessAttach to __native_vcclrit_reason: true for
        // any value except uint.MaxValue.
        return 0 != (__native_vcclrit_reason ^ uint.MaxValue);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldSkipInit()
    {
        // True in three cases: the DllMain reason was never set (still uint.MaxValue), the vcclrit
        // reason was set to anything, or the DllMain reason is a value other than 0 or 1. It
        // returns false only when the DllMain reason is 0 or 1 and the vcclrit reason is still
        // uint.MaxValue. For example, (1, uint.MaxValue) gives false and (2, uint.MaxValue) gives
        // true.
        return (0 == (__native_dllmain_reason ^ uint.MaxValue)) || (0 != (__native_vcclrit_reason ^ uint.MaxValue)) || ((1 != __native_dllmain_reason) && (0 != __native_dllmain_reason));
    }

    internal unsafe static int DoNothing(void* cookie)
    {
        // Ignores the cookie and returns 0. KeepAlive boxes int.MaxValue and keeps the box
        // reachable until this point, which has no visible effect.
        global::System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Reports work still to do in two cases. Per-process setup is needed when HasPerProcess
        // applies and PerProcessInitialized is false. Native setup is needed only when HasNative
        // applies, NativeInitialized is false and __native_startup_state is still __uninitialized,
        // so a native startup already under way does not count.
        return (HasPerProcess() && !(PerProcessInitialized)) || ((HasNative() && !(NativeInitialized)) && (__native_startup_state == global::__enative_startup_state.__uninitialized));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetStartupDone()
    {
        return StartupDone;
    }

    /// <summary>
    /// The Reset and Clear methods here only store a starting value and run no teardown. Calling
    /// ResetExitGuard after an unload lets a later OnAppDomainUnload run its body again.
    /// </summary>
    internal static void ResetExitHooks()
    {
        ExitHooksEnabled = 0;
    }

    internal static void ResetExitGuard()
    {
        ExitGuardFlag = 0;
    }

    internal static void ClearAppExitPending()
    {
        AppExitPending = false;
    }

    /// <summary>
    /// Each of the four Reset*State methods puts one Progress.State field back to Nothing, so its
    /// stage reads as not started.
    /// </summary>
    internal static void ResetProcessState()
    {
        ProcessState = global::CrtImplementationDetails.Progress.State.Nothing;
    }

    internal static void ResetThreadState()
    {
        ThreadState = global::CrtImplementationDetails.Progress.State.Nothing;
    }

    internal static void ResetModuleState()
    {
        ModuleState = global::CrtImplementationDetails.Progress.State.Nothing;
    }

    internal static void ResetDomainState()
    {
        DomainState = global::CrtImplementationDetails.Progress.State.Nothing;
    }

    internal unsafe static void InitializeDefaultAppDomain(global::CrtImplementationDetails.LanguageSupport* kExp)
    {
        // Replaces the slot text before the work starts. If RunDefaultDomainInitialization throws,
        // whoever catches it and reads the slot gets this message rather than an earlier one.
        SetGcHandleTarget((global::GcHandleSlot*)kExp, @"The C++ module failed to load while attempting to initialize the default appdomain.
");
        RunDefaultDomainInitialization();
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void InitializeUninitializer(global::CrtImplementationDetails.LanguageSupport* kExp)
    {
        // Replaces the slot text first for the same reason as InitializeDefaultAppDomain.
        // OnAppDomainUnload is then registered, so it runs when the domain unloads.
        SetGcHandleTarget((global::GcHandleSlot*)kExp, @"The C++ module failed to load during registration for the unload events.
");
        AddDomainUnloadHandler(new global::System.EventHandler(OnAppDomainUnload));
    }

    internal static void CallAppExitCallback()
    {
        // Runs the per-domain exit callback with no guard. OnAppDomainUnload makes the same call,
        // but only once per guard reset.
        _app_exit_callback();
    }

    /// <summary>
    /// Tears down per-process state in a fixed order. The exit callback runs first while state is
    /// still marked initialized, then PerProcessInitialized drops. _cexit runs only if
    /// NativeExitPending was set, and __native_startup_state goes back to __uninitialized only
    /// after _cexit, so NeedsInitialization can again report native setup as needed.
    /// NativeInitialized is cleared either way, the cookie is ignored, and the result is 0.
    /// </summary>
    internal unsafe static int RunProcessExit(void* cookie)
    {
        _exit_callback();
        PerProcessInitialized = false;
        if (NativeExitPending)
        {
            _cexit();
            __native_startup_state = global::__enative_startup_state.__uninitialized;
            NativeExitPending = false;
        }
        NativeInitialized = false;
        return 0;
    }

    [global::System.Runtime.ConstrainedExecution.PrePrepareMethod()]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnAppDomainUnload(object source, global::System.EventArgs arguments)
    {
        // ExitHooksEnabled is read first, and the Exchange happens only when hooks are on. When
        // several unload events arrive, only the one that swaps ExitGuardFlag from 0 to 1 goes on.
        if (ExitHooksEnabled != 0 && Interlocked.Exchange(ref ExitGuardFlag, 1) == 0)
        {
            // The decrement happens before the callback and decides whether this domain was the
            // last. With DomainCount at 1 it yields 0, so ExitNativeRuntime runs after the
            // callback; at 2 it yields 1, and the native runtime stays up for the remaining
            // domain.
            bool isLastDomain = 0 == Interlocked.Decrement(ref DomainCount);
            _app_exit_callback();
            if (isLastDomain)
            {
                ExitNativeRuntime();
            }
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void RunFailedInitCleanup(global::CrtImplementationDetails.LanguageSupport* kExp, global::System.Exception innerException)
    {
        try
        {
            // Undoes the DomainCount increment that RunInitWithCleanup made, then runs the same
            // exit steps as an unload, without the ExitHooksEnabled or guard checks.
            bool isLastDomain = 0 == Interlocked.Decrement(ref DomainCount);
            CallAppExitCallback();
            if (isLastDomain)
            {
                ExitNativeRuntime();
            }
        }
        catch (global::System.Exception __nativeInnerException)
        {
            SetInnerException(innerException, __nativeInnerException);
        }
        catch
        {
            SetInnerException(innerException, null);
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void RunInitWithCleanup(global::CrtImplementationDetails.LanguageSupport* kExp)
    {
        // Records whether DomainCount has been raised, so the catch blocks undo the count only
        // when the increment actually happened.
        bool __completed_appDomain_construction = false;
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The slot starts with a general failure message. The catch blocks throw with whatever
            // text the slot holds when the failure is caught, so any later SetGcHandleTarget on
            // the same slot changes what is reported.
            SetGcHandleTarget((global::GcHandleSlot*)kExp, @"The C++ module failed to load.
");
            {
                // The empty try with its work in finally, inside a prepared constrained region,
                // keeps the increment and the flag together. The runtime does not break into a
                // finally block with a thread abort, so the count is never raised without the flag
                // being set.
                global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                try
                {
                }
                finally
                {
                    Interlocked.Increment(ref DomainCount);
                    __completed_appDomain_construction = true;
                }
            }
            RunModuleInitialization(&(*kExp));
        }
        catch (global::System.Exception __nativeInnerException)
        {
            if (__completed_appDomain_construction)
            {
                RunFailedInitCleanup(&(*kExp), __nativeInnerException);
            }
            // Cleanup runs before the rethrow, so the domain count and exit callbacks are restored
            // even though loading fails. The caught exception is then wrapped with the slot's
            // current message.
            ThrowModuleLoadException(GetGcHandleTarget((global::GcHandleSlot*)kExp), __nativeInnerException);
        }
        catch
        {
            if (__completed_appDomain_construction)
            {
                RunFailedInitCleanup(&(*kExp), null);
            }
            ThrowModuleLoadException(GetGcHandleTarget((global::GcHandleSlot*)kExp), null);
        }
    }

    internal unsafe static global::CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(global::CrtImplementationDetails.LanguageSupport* kExp)
    {
        // Gives the structure a fresh GC handle before anything calls SetGcHandleTarget on it.
        // DestructLanguageSupport frees that handle.
        AllocGcHandleSlot((global::GcHandleSlot*)kExp);
        return &(*kExp);
    }

    internal unsafe static void DestructLanguageSupport(global::CrtImplementationDetails.LanguageSupport* kExp)
    {
        FreeGcHandleSlot((global::GcHandleSlot*)kExp);
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static global::GcHandleSlot* AllocGcHandleSlot(global::GcHandleSlot* kExp)
    {
        // Allocates a normal handle with no target and writes its raw value into the first eight
        // bytes of the slot. The slot owns the handle until FreeGcHandleSlot runs.
        System.IntPtr gcHandle = (System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((void**)(kExp)) = gcHandle.ToPointer();
        return &(*kExp);
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void FreeGcHandleSlot(global::GcHandleSlot* kExp)
    {
        // Reads the handle back from the first eight bytes, frees it and zeroes the slot. After
        // this the slot names no handle, so SetGcHandleTarget and GetGcHandleTarget must not run
        // on it until AllocGcHandleSlot runs again.
        System.IntPtr gcHandle = new System.IntPtr(*((long*)(kExp)));
        ((System.Runtime.InteropServices.GCHandle)(gcHandle)).Free();
        *((long*)(kExp)) = 0L;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static global::GcHandleSlot* SetGcHandleTarget(global::GcHandleSlot* kExp, string text)
    {
        // Rebuilds the GCHandle from the slot's stored value and points it at the text, so the
        // handle keeps the string alive while the native structure holds only the raw handle.
        // AllocGcHandleSlot must have run on this slot first.
        System.IntPtr gcHandle = new global::System.IntPtr(*((long*)(kExp)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(gcHandle);
        handle.Target = text;
        return &(*kExp);
    }

    internal unsafe static string GetGcHandleTarget(global::GcHandleSlot* kExp)
    {
        System.IntPtr gcHandle = new global::System.IntPtr(*((long*)(kExp)));
        // Returns the string last stored by SetGcHandleTarget, or null if none was stored since
        // the handle was allocated with a null target.
        return (string)((global::System.Runtime.InteropServices.GCHandle)(gcHandle)).Target;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static global::System.ValueType GetValueHandleObject()
    {
        // Returns null when no handle value is held. Otherwise it rebuilds a GCHandle from
        // ValueHandle and returns it boxed as a ValueType.
        if (ValueHandle != null)
        {
            System.IntPtr gcHandle = new System.IntPtr(ValueHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(gcHandle);
        }
        return null;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void SetValueHandleObject(object value)
    {
        // Clearing first means StoreValueHandle always starts from an empty ValueHandle, whatever
        // was held before.
        ValueHandle = null;
        StoreValueHandle(value);
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasValueHandle()
    {
        // Existence is judged by GetLockObject returning an object, not by ValueHandle being
        // non-null.
        return GetLockObject() != null;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void EnsureValueHandle()
    {
        // Creates the lock object only on the first call and resets LockDepth to 0 so a stale
        // count is dropped; the increment below then counts this call. The first call leaves
        // LockDepth at 1 and a second leaves 2. Each call needs one matching DecrementLockDepth or
        // DecrementLockDepthAgain.
        if (!(HasValueHandle()))
        {
            object value = new object();
            ValueHandle = null;
            StoreValueHandle(value);
            LockDepth = 0;
        }
        LockDepth = LockDepth + 1;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void DecrementLockDepth()
    {
        // At depth 2 this leaves 1 and keeps the object. At depth 1 it reaches 0 and
        // ReleaseValueHandle drops the lock object, after which HasValueHandle returns false until
        // EnsureValueHandle runs again.
        LockDepth = LockDepth - 1;
        if (0 == LockDepth)
        {
            ReleaseValueHandle();
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void EnterLock()
    {
        // Blocks until the lock object's monitor is free. The object must already exist, which
        // EnsureValueHandle provides, and each EnterLock needs a matching ExitLock on the same
        // thread.
        global::System.Threading.Monitor.Enter(GetLockObject());
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void ExitLock()
    {
        global::System.Threading.Monitor.Exit(GetLockObject());
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Enters only when the lock object exists and reports whether it did. Call TryExitLock or
        // ExitLock only when this returned true.
        bool __lock_taken = false;
        if (HasValueHandle())
        {
            global::System.Threading.Monitor.Enter(GetLockObject());
            __lock_taken = true;
        }
        return __lock_taken;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        // Monitor.Exit throws if the calling thread does not hold the monitor, so this must follow
        // a successful enter on the same thread. The check here covers only whether the object
        // exists.
        bool __lock_taken = false;
        if (HasValueHandle())
        {
            global::System.Threading.Monitor.Exit(GetLockObject());
            __lock_taken = true;
        }
        return __lock_taken;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitLockIfNeeded()
    {
        // Counts one use of the lock object and confirms that it now exists. The exit-list
        // initializers test this result before allocating.
        EnsureValueHandle();
        return HasValueHandle();
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void DecrementLockDepthAgain()
    {
        // Works the same as DecrementLockDepth, so either one can balance an EnsureValueHandle
        // call.
        LockDepth = LockDepth - 1;
        if (0 == LockDepth)
        {
            ReleaseValueHandle();
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static int _initatexit_m()
    {
        // Sets up the module exit list only when the lock object is available. The list gets 256
        // bytes of unmanaged memory, room for 32 function pointers at eight bytes each. Begin and
        // end start at the same encoded address, meaning zero entries. Returns 1 on success and 0
        // when the lock could not be set up, leaving the list fields untouched.
        bool success = InitLockIfNeeded();
        int ret = 0;
        if (success)
        {
            int pageSize = 256;
            System.IntPtr pExitList = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(pageSize);
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(pExitList.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32L;
            ret = 1;
        }
        return ret;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static int _initatexit_app_domain()
    {
        // Does the same setup as _initatexit_m for the per-domain list, but returns 1 even when
        // the lock could not be set up. In that case the per-domain fields keep their earlier
        // values.
        bool success = InitLockIfNeeded();
        if (success)
        {
            int pageSize = 256;
            System.IntPtr pExitList = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(pageSize);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(pExitList.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32L;
        }
        return 1;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static global::System.ModuleHandle GetThisModuleHandle()
    {
        // Takes the module that defines ThisModule as the module of this code, so tokens resolved
        // through it are read against that module's metadata.
        return typeof(global::CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        // Treats the function-pointer value as a method metadata token cut to int, resolves it in
        // this module and returns the method's native entry point. The input must carry a valid
        // method token in its low 32 bits, not a real address.
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
    }

    internal static void ThrowIfFailed(int hr)
    {
        // Only negative HRESULTs raise an error. Zero and positive success codes pass through
        // silently.
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// The first eight bytes hold a pointer to the shared Data_t block, and zero represents an
    /// empty string.
    /// </summary>
    internal unsafe static global::_bstr_t* InitBstr(global::_bstr_t* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static global::_bstr_t* InitBstr(global::_bstr_t* kExp, global::_bstr_t* s)
    {
        *((long*)(kExp)) = *((long*)(s));
        // Copies the block pointer and adds a reference, so both wrappers share one block and each
        // must be destroyed on its own. Copying an empty source leaves both wrappers empty, since
        // AddRefBstr skips zero.
        AddRefBstr(&(*kExp));
        return &(*kExp);
    }

    internal unsafe static void DestroyBstr(global::_bstr_t* kExp)
    {
        ReleaseBstr(&(*kExp));
    }

    internal unsafe static char* GetBstrPointer(global::_bstr_t* kExp)
    {
        // An empty wrapper yields null. Otherwise the wide-string pointer is read from offset 0 of
        // the data block through GetDataWideStringSlot.
        if (*((long*)(kExp)) == 0L)
        {
            return null;
        }
        return *(GetDataWideStringSlot(*((global::_bstr_t.Data_t**)(kExp))));
    }

    internal unsafe static char* GetBstrConstPointer(global::_bstr_t* kExp)
    {
        // Does the same lookup as GetBstrPointer; the two differ only in name.
        if (*((long*)(kExp)) == 0L)
        {
            return null;
        }
        return *(GetDataWideStringSlot(*((global::_bstr_t.Data_t**)(kExp))));
    }

    internal unsafe static void AddRefBstr(global::_bstr_t* kExp)
    {
        // Skips the reference count for an empty wrapper, which makes copying an empty wrapper
        // harmless.
        if (*((long*)(kExp)) != 0L)
        {
            AddRefBstrData(*((global::_bstr_t.Data_t**)(kExp)));
        }
    }

    internal unsafe static void ReleaseBstr(global::_bstr_t* kExp)
    {
        // Releases at most once: the slot is zeroed after the release, so a second call finds zero
        // and does nothing.
        if (*((long*)(kExp)) != 0L)
        {
            ReleaseBstrData(*((global::_bstr_t.Data_t**)(kExp)));
            *((long*)(kExp)) = 0L;
        }
    }

    internal unsafe static char** GetDataWideStringSlot(global::_bstr_t.Data_t* kExp)
    {
        // Treats the wide-string pointer as the first field of Data_t, so the slot address equals
        // the block address.
        return (char**)&(*((sbyte*)(kExp)));
    }

    internal unsafe static void* AllocateRawMemory(ulong sz)
    {
        return AllocateMemory(sz);
    }

    internal unsafe static void DestroyBstrData(global::_bstr_t.Data_t* kExp)
    {
        FreeBstrDataContents(&(*kExp));
    }

    internal unsafe static global::_variant_t* InitVariant(global::_variant_t* kExp)
    {
        // VariantInit marks the variant empty, so a later clear does not try to free whatever
        // bytes were there before.
        VariantInit((global::tagVARIANT*)&(*kExp));
        return &(*kExp);
    }

    internal unsafe static global::_variant_t* InitVariant(global::_variant_t* kExp, global::_variant_t* varSrc)
    {
        // The destination is initialized before VariantCopy so the copy starts from an empty
        // variant. A failed copy becomes an exception through ThrowIfFailed and leaves the
        // destination initialized.
        VariantInit((global::tagVARIANT*)&(*kExp));
        ThrowIfFailed(VariantCopy((global::tagVARIANT*)&(*kExp), (global::tagVARIANT*)&(*varSrc)));
        return &(*kExp);
    }

    internal unsafe static void ClearVariantChecked(global::_variant_t* kExp)
    {
        // Raises an error for a negative result from VariantClear. ClearVariantUnchecked below
        // discards the same result.
        ThrowIfFailed(VariantClear((global::tagVARIANT*)&(*kExp)));
    }

    internal unsafe static void ClearVariantUnchecked(global::_variant_t* kExp)
    {
        VariantClear((global::tagVARIANT*)&(*kExp));
    }

    internal unsafe static void* DetachBstrData(global::_bstr_t.Data_t* kExp, uint flags)
    {
        // Always clears the block's contents. The block itself goes to delete only when bit 0 of
        // flags is set: flags 1 or 3 free it, 0 or 2 do not. The same address is returned either
        // way.
        DestroyBstrData(&(*kExp));
        if (0u != (flags & 1u))
        {
            delete(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static void ReleaseModuleWrapper(global::CCImpSpaceClaimModule* kExp)
    {
        TermDllModule((global::ATL.SpaceClaimDllModule*)kExp);
    }

    internal static global::System.Drawing.Color GetBodyColor(global::SpaceClaim.Api.V5.DesignBody desBody, global::SpaceClaim.Api.V5.IAppearanceContext context)
    {
        // A colour set on the body itself takes priority. When GetColor returns null, the body's
        // layer supplies the colour, so a body with no colour of its own shows its layer's colour
        // in that appearance context.
        global::System.Drawing.Color? overrideColor = desBody.GetColor(context);
        return overrideColor != null ? overrideColor.Value : desBody.Layer.GetColor(context);
    }

    internal unsafe static global::ATL.WideString* InitEmptyBstr(global::ATL.WideString* kExp)
    {
        // Starts the string bound to the manager that GetStringManager returns.
        InitSimpleString((global::ATL.SimpleWideString*)kExp, GetStringManager());
        return &(*kExp);
    }

    internal unsafe static void FreeBstrWrapper(global::ATL.WideString* kExp)
    {
        ReleaseSimpleString((global::ATL.SimpleWideString*)kExp);
    }

    internal unsafe static global::ATL.WideString* AssignString(global::ATL.WideString* kExp, global::ATL.WideString* strSrc)
    {
        AssignSimpleString((global::ATL.SimpleWideString*)kExp, (global::ATL.SimpleWideString*)strSrc);
        return &(*kExp);
    }

    internal unsafe static int LoadStringResource(global::ATL.WideString* kExp, uint nID)
    {
        // Finds which module holds string nID. When none does, it returns 0 without touching the
        // string; otherwise it loads the string from that module.
        global::HINSTANCE__* hInstance = LoadStringResourceById(nID);
        if (hInstance == null)
        {
            return 0;
        }
        return LoadStringResource(&(*kExp), hInstance, nID);
    }

    internal unsafe static char* GetStringBuffer(global::ATL.SimpleWideString* kExp)
    {
        // The first eight bytes of a SimpleWideString hold the character pointer, not the header.
        // GetStringData steps back from that pointer to reach the header.
        return *((char**)(kExp));
    }

    internal unsafe static char* GetBuffer(global::ATL.SimpleWideString* kExp, int nMinBufferLength)
    {
        // Returns a writable buffer of at least nMinBufferLength characters. Callers write into it
        // and then set the length, as FormatString does.
        return PrepareBuffer(&(*kExp), nMinBufferLength);
    }

    /// <summary>
    /// The COM pointer wrappers below share one layout: the interface pointer sits in the first
    /// eight bytes, and zero means no interface.
    /// </summary>
    internal unsafe static global::IUnknownPtr* InitUnknownPtr(global::IUnknownPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    /// <summary>
    /// Stores the pointer as given. With fAddRef false the wrapper takes over the caller's existing
    /// reference; with true it adds its own. Either way, DestroyUnknownPtr later releases one
    /// reference.
    /// </summary>
    internal unsafe static global::IUnknownPtr* InitUnknownPtr(global::IUnknownPtr* kExp, global::IUnknown* pInterface, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool fAddRef)
    {
        *((global::IUnknown**)(kExp)) = pInterface;
        if (fAddRef)
        {
            AddRefUnknownPtr(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static void DestroyUnknownPtr(global::IUnknownPtr* kExp)
    {
        ReleaseUnknownPtr(&(*kExp));
    }

    internal unsafe static global::IUnknown** ResetUnknownPtr(global::IUnknownPtr* kExp)
    {
        // Releases the current interface and zeroes the slot before returning its address. The
        // address can then be passed as an out parameter that a callee fills with a new interface,
        // and the old one is not leaked.
        ReleaseUnknownPtr(&(*kExp));
        *((long*)(kExp)) = 0L;
        return (global::IUnknown**)&(*kExp);
    }

    internal unsafe static global::IUnknown* GetComInterface(global::IUnknownPtr* kExp)
    {
        // Raises a COM error instead of returning null, so callers that use the interface never
        // receive a null pointer.
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::IUnknown*)(*((long*)(kExp)));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasComInterface(global::IUnknownPtr* kExp)
    {
        return *((long*)(kExp)) != 0L;
    }

    internal unsafe static global::IPropertiesPtr* InitPropertiesPtr(global::IPropertiesPtr* kExp, global::NurbsLib.IProperties* pInterface, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool fAddRef)
    {
        *((global::NurbsLib.IProperties**)(kExp)) = pInterface;
        // Follows the same ownership rule as InitUnknownPtr: fAddRef chooses between adopting the
        // caller's reference and adding a new one.
        if (fAddRef)
        {
            AddRefPropertiesPtr(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static void DestroyPropertiesPtr(global::IPropertiesPtr* kExp)
    {
        ReleasePropertiesPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.IProperties* GetPropertiesInterface(global::IPropertiesPtr* kExp)
    {
        // Throws through _com_issue_error on an empty slot, the same check GetComInterface makes.
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::NurbsLib.IProperties*)(*((long*)(kExp)));
    }

    internal unsafe static global::IVectorPtr* InitVectorPtr(global::IVectorPtr* kExp, global::NurbsLib.IVector* pInterface, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool fAddRef)
    {
        *((global::NurbsLib.IVector**)(kExp)) = pInterface;
        if (fAddRef)
        {
            AddRefVectorPtr(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static void DestroyVectorPtr(global::IVectorPtr* kExp)
    {
        ReleaseVectorPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.IVector* GetVectorRaw(global::IVectorPtr* kExp)
    {
        // Returns the stored value with no check, unlike GetVectorInterface, so an empty wrapper
        // yields null.
        return (global::NurbsLib.IVector*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.IVector* GetVectorInterface(global::IVectorPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::NurbsLib.IVector*)(*((long*)(kExp)));
    }

    internal unsafe static global::IControlPointsPtr* InitControlPointsPtr(global::IControlPointsPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static global::IControlPointsPtr* InitControlPointsPtr(global::IControlPointsPtr* kExp, global::NurbsLib.IControlPoints* pInterface, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool fAddRef)
    {
        *((global::NurbsLib.IControlPoints**)(kExp)) = pInterface;
        if (fAddRef)
        {
            AddRefControlPointsPtr(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static global::IControlPointsPtr* AssignControlPointsPtr(global::IControlPointsPtr* kExp, global::IControlPointsPtr* cp)
    {
        // Passes the source's raw interface pointer to AssignControlPointsInterface, which points
        // this wrapper at it. The source wrapper is left unchanged.
        return AssignControlPointsInterface(&(*kExp), *((global::NurbsLib.IControlPoints**)(cp)));
    }

    internal unsafe static void DestroyControlPointsPtr(global::IControlPointsPtr* kExp)
    {
        ReleaseControlPointsPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.IControlPoints* GetControlPointsRaw(global::IControlPointsPtr* kExp)
    {
        return (global::NurbsLib.IControlPoints*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.IControlPoints* GetControlPointsInterface(global::IControlPointsPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::NurbsLib.IControlPoints*)(*((long*)(kExp)));
    }

    internal unsafe static global::IBodyPtr* InitBodyPtr(global::IBodyPtr* kExp, global::NurbsLib.IBody* pInterface, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool fAddRef)
    {
        *((global::NurbsLib.IBody**)(kExp)) = pInterface;
        if (fAddRef)
        {
            AddRefBodyPtr(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static void DestroyBodyPtr(global::IBodyPtr* kExp)
    {
        ReleaseBodyPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.IBody* GetBodyRaw(global::IBodyPtr* kExp)
    {
        return (global::NurbsLib.IBody*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.IBody* GetBodyInterface(global::IBodyPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::NurbsLib.IBody*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.IBody** GetBodyAddress(global::IBodyPtr* kExp)
    {
        // Returns the slot address without releasing the current interface, unlike the Reset*
        // methods. Writing through it replaces any held pointer without a release.
        return (global::NurbsLib.IBody**)&(*((long*)(kExp)));
    }

    internal unsafe static global::IMatrixPtr* InitMatrixPtr(global::IMatrixPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static global::IMatrixPtr* InitMatrixPtr(global::IMatrixPtr* kExp, global::NurbsLib.IMatrix* pInterface, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool fAddRef)
    {
        *((global::NurbsLib.IMatrix**)(kExp)) = pInterface;
        if (fAddRef)
        {
            AddRefMatrixPtr(&(*kExp));
        }
        return &(*kExp);
    }

    internal unsafe static void DestroyMatrixPtr(global::IMatrixPtr* kExp)
    {
        ReleaseMatrixPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.IMatrix* GetMatrixRaw(global::IMatrixPtr* kExp)
    {
        return (global::NurbsLib.IMatrix*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.IMatrix* GetMatrixInterface(global::IMatrixPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::NurbsLib.IMatrix*)(*((long*)(kExp)));
    }

    internal unsafe static global::INurbLibrary4Ptr* InitNurbLibraryPtr(global::INurbLibrary4Ptr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void DestroyNurbLibraryPtr(global::INurbLibrary4Ptr* kExp)
    {
        ReleaseNurbLibraryPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.INurbLibrary4* GetNurbLibraryRaw(global::INurbLibrary4Ptr* kExp)
    {
        return (global::NurbsLib.INurbLibrary4*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.INurbLibrary4** ResetNurbLibraryPtr(global::INurbLibrary4Ptr* kExp)
    {
        // Uses the same release-then-zero pattern as ResetUnknownPtr, here for the library
        // interface slot.
        ReleaseNurbLibraryPtr(&(*kExp));
        *((long*)(kExp)) = 0L;
        return (global::NurbsLib.INurbLibrary4**)&(*kExp);
    }

    internal unsafe static global::ITSLibBuilder3Ptr* InitBuilderPtr(global::ITSLibBuilder3Ptr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void DestroyBuilderPtr(global::ITSLibBuilder3Ptr* kExp)
    {
        ReleaseBuilderPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.ITSLibBuilder3* GetBuilderRaw(global::ITSLibBuilder3Ptr* kExp)
    {
        return (global::NurbsLib.ITSLibBuilder3*)(*((long*)(kExp)));
    }

    internal unsafe static global::NurbsLib.ITSLibBuilder3** ResetBuilderPtr(global::ITSLibBuilder3Ptr* kExp)
    {
        // Uses the same release-then-zero pattern for the builder slot, so the returned address
        // can receive a fresh interface.
        ReleaseBuilderPtr(&(*kExp));
        *((long*)(kExp)) = 0L;
        return (global::NurbsLib.ITSLibBuilder3**)&(*kExp);
    }

    internal unsafe static global::INurbDumpPtr* InitNurbDumpPtr(global::INurbDumpPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void DestroyNurbDumpPtr(global::INurbDumpPtr* kExp)
    {
        ReleaseNurbDumpPtr(&(*kExp));
    }

    internal unsafe static global::NurbsLib.INurbDump* GetNurbDumpInterface(global::INurbDumpPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::NurbsLib.INurbDump*)(*((long*)(kExp)));
    }

    internal unsafe static global::IEnumVARIANTPtr* InitEnumVariantPtr(global::IEnumVARIANTPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void DestroyEnumVariantPtr(global::IEnumVARIANTPtr* kExp)
    {
        ReleaseEnumVariantPtr(&(*kExp));
    }

    internal unsafe static global::IEnumVARIANT** ResetEnumVariantPtr(global::IEnumVARIANTPtr* kExp)
    {
        // Release-then-zero again. The IProvideClassInfo and ITypeInfo Reset methods below follow
        // the same order.
        ReleaseEnumVariantPtr(&(*kExp));
        *((long*)(kExp)) = 0L;
        return (global::IEnumVARIANT**)&(*kExp);
    }

    internal unsafe static global::IEnumVARIANT* GetEnumVariantInterface(global::IEnumVARIANTPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::IEnumVARIANT*)(*((long*)(kExp)));
    }

    internal unsafe static global::IProvideClassInfoPtr* InitProvideClassInfoPtr(global::IProvideClassInfoPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void DestroyProvideClassInfoPtr(global::IProvideClassInfoPtr* kExp)
    {
        ReleaseProvideClassInfoPtr(&(*kExp));
    }

    internal unsafe static global::IProvideClassInfo** ResetProvideClassInfoPtr(global::IProvideClassInfoPtr* kExp)
    {
        ReleaseProvideClassInfoPtr(&(*kExp));
        *((long*)(kExp)) = 0L;
        return (global::IProvideClassInfo**)&(*kExp);
    }

    internal unsafe static global::IProvideClassInfo* GetProvideClassInfoInterface(global::IProvideClassInfoPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::IProvideClassInfo*)(*((long*)(kExp)));
    }

    internal unsafe static global::ITypeInfoPtr* InitTypeInfoPtr(global::ITypeInfoPtr* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void DestroyTypeInfoPtr(global::ITypeInfoPtr* kExp)
    {
        ReleaseTypeInfoPtr(&(*kExp));
    }

    internal unsafe static global::ITypeInfo** ResetTypeInfoPtr(global::ITypeInfoPtr* kExp)
    {
        ReleaseTypeInfoPtr(&(*kExp));
        *((long*)(kExp)) = 0L;
        return (global::ITypeInfo**)&(*kExp);
    }

    internal unsafe static global::ITypeInfo* GetTypeInfoInterface(global::ITypeInfoPtr* kExp)
    {
        if (*((long*)(kExp)) == 0L)
        {
            _com_issue_error(-2147467261);
        }
        return (global::ITypeInfo*)(*((long*)(kExp)));
    }

    internal unsafe static void DestroyAtlModule(global::ATL.SpaceClaimAtlModule* kExp)
    {
        // Forwards to TermAtlModule, viewing the module through its CAtlModule base.
        TermAtlModule((global::ATL.CAtlModule*)kExp);
    }

    internal unsafe static void ReleaseSimpleString(global::ATL.SimpleWideString* kExp)
    {
        // Finds the shared header that sits before the characters and drops this string's
        // reference to it.
        global::ATL.CStringData* pData = GetStringData(&(*kExp));
        ReleaseStringData(&(*pData));
    }

    internal unsafe static global::ATL.SimpleWideString* AssignSimpleString(global::ATL.SimpleWideString* kExp, global::ATL.SimpleWideString* strSrc)
    {
        global::ATL.CStringData* pSrcData = GetStringData(&(*strSrc));
        global::ATL.CStringData* pOldData = GetStringData(&(*kExp));
        // Assigning a string to itself, or to another string already sharing the same block, does
        // nothing.
        if (pSrcData != pOldData)
        {
            // Characters are copied into this string's own buffer when its current block is locked
            // or when the first pointer-sized field of the two headers differs. Otherwise the
            // source block is shared.
            if (IsStringDataLocked(pOldData) || *((long*)(pSrcData)) != (*((long*)(pOldData))))
            {
                SetString(&(*kExp), GetStringPointer(&(*strSrc)), GetStringLength(&(*strSrc)));
            }
            else
            {
                // The new reference is taken before the old block is released. This string is then
                // pointed at the new block's characters.
                global::ATL.CStringData* pNewData = CloneStringData(pSrcData);
                ReleaseStringData(&(*pOldData));
                AttachStringData(&(*kExp), pNewData);
            }
        }
        return &(*kExp);
    }

    internal unsafe static global::_GUID* GetUnknownPtrIid()
    {
        return GetUnknownIid();
    }

    internal unsafe static global::_GUID* GetBodyPtrIid()
    {
        return GetBodyIid();
    }

    internal unsafe static global::_GUID* GetNurbDumpPtrIid()
    {
        return GetNurbDumpIid();
    }

    internal unsafe static global::HINSTANCE__* LoadStringResourceById(uint nID)
    {
        // Looks up the module for string nID, passing 0 as the second argument to
        // GetResourceInstanceForId.
        return GetResourceInstanceForId(nID, 0);
    }

    internal unsafe static char* GetStringPointer(global::ATL.SimpleWideString* kExp)
    {
        return *((char**)(kExp));
    }

    internal unsafe static void SetStringLength(global::ATL.SimpleWideString* kExp, int nNewLength)
    {
        // Sets the final length after a caller has written into the buffer from GetBuffer.
        ReleaseBufferLength(&(*kExp), nNewLength);
    }

    /// <summary>
    /// Stores a pointer to the block's characters, not to the block itself, which keeps the layout
    /// GetStringData relies on.
    /// </summary>
    internal unsafe static void AttachStringData(global::ATL.SimpleWideString* kExp, global::ATL.CStringData* pData)
    {
        *((void**)(kExp)) = GetStringDataChars(&(*pData));
    }

    internal unsafe static global::ATL.CStringData* GetStringData(global::ATL.SimpleWideString* kExp)
    {
        // The header sits 24 bytes before the characters. A character pointer at address 1000
        // gives a header at 976.
        return (global::ATL.CStringData*)(*((long*)(kExp)) - 24L);
    }

    internal static void NoOperation()
    {
    }

    internal unsafe static void CopyWideChars(char* pchDest, ulong nDestLen, char* pchSrc, int nChars)
    {
        // Counts are in wide characters and memcpy_s takes bytes, so both are doubled: nDestLen 10
        // and nChars 4 become 20 and 8 bytes. The result of memcpy_s is discarded.
        memcpy_s(pchDest, nDestLen * 2, pchSrc, (ulong)nChars * 2);
    }

    internal unsafe static void MoveWideChars(char* pchDest, ulong nDestLen, char* pchSrc, int nChars)
    {
        // Doubles the counts in the same way as CopyWideChars, but goes through memmove_s, so
        // source and destination may overlap.
        memmove_s(pchDest, nDestLen * 2, pchSrc, (ulong)nChars * 2);
    }

    internal static void ThrowOutOfMemory()
    {
        Module1.ThrowAtlException(-2147024882);
    }

    internal unsafe static global::ATL.WideString* AssignString(global::ATL.WideString* kExp, char* pszSrc)
    {
        AssignSimpleString((global::ATL.SimpleWideString*)kExp, pszSrc);
        return &(*kExp);
    }

    internal unsafe static void FormatString(global::ATL.WideString* kExp, char* pszFormat, sbyte* args)
    {
        // A null format raises an error before any length is measured.
        if (pszFormat == null)
        {
            Module1.ThrowAtlException(-2147024809);
        }
        // Measures first, then formats. If the result is "ab12", nLength is 4, GetBuffer provides
        // at least 4 characters, and FormatToBuffer is told 5 so the terminator fits.
        // SetStringLength then fixes the length at 4.
        int nLength = GetFormattedLength(pszFormat, args);
        char* pszBuffer = GetBuffer((global::ATL.SimpleWideString*)kExp, nLength);
        FormatToBuffer(pszBuffer, (ulong)(nLength + 1), pszFormat, args);
        SetStringLength((global::ATL.SimpleWideString*)kExp, nLength);
    }

    internal unsafe static global::ATL.SimpleWideString* AssignSimpleString(global::ATL.SimpleWideString* kExp, char* pszSrc)
    {
        SetString(&(*kExp), pszSrc);
        return &(*kExp);
    }

    internal unsafe static void SetString(global::ATL.SimpleWideString* kExp, char* pszSrc)
    {
        // SafeStringLength counts a null source as length 0.
        SetString(&(*kExp), pszSrc, SafeStringLength(pszSrc));
    }

    internal unsafe static int SafeStringLength(char* psz)
    {
        if (psz == null)
        {
            return 0;
        }
        return (int)wcslen(psz);
    }

    internal unsafe static int FormatToBuffer(char* pszBuffer, ulong nLength, char* pszFormat, sbyte* args)
    {
        return vswprintf_s(pszBuffer, nLength, pszFormat, args);
    }

    internal unsafe static int GetFormattedLength(char* pszFormat, sbyte* args)
    {
        return _vscwprintf(pszFormat, args);
    }

    internal unsafe static global::ATL.ATLSTRINGRESOURCEIMAGE* FindStringResourceImage(global::HINSTANCE__* hInstance, uint id, ushort wLanguage)
    {
        // String resources are looked up by block number, (id >> 4) + 1. Ids 32 through 47 all map
        // to block 3, so id 37 gives 3. LoadStringResourceImage then searches the found block for
        // the id, and a missing block yields null.
        global::HRSRC__* hResource = FindResourceExW(hInstance, (char*)6, (char*)(ushort)((((id >> 4) + 1u))), wLanguage);
        if (hResource == null)
        {
            return null;
        }
        return LoadStringResourceImage(hInstance, hResource, id);
    }

    internal unsafe static global::ATL.CComCriticalSection* InitCriticalSectionWrapper(global::ATL.CComCriticalSection* kExp)
    {
        // Only zeroes the 40-byte structure and does not call InitializeCriticalSection.
        memset(&(*kExp), 0, 40);
        return &(*kExp);
    }

    internal unsafe static int GetWideLength(char* pszSrc)
    {
        return (int)wcslen(pszSrc);
    }

    internal unsafe static int wmemcpy_s(char* _S1, ulong _N1, char* _S2, ulong _N)
    {
        // Doubles the character counts into byte counts for memcpy_s and returns its raw result.
        return memcpy_s(_S1, _N1 * 2, _S2, _N * 2);
    }

    internal unsafe static void CopyWideCharsChecked(char* _S1, ulong _N1, char* _S2, ulong _N)
    {
        // Turns the memcpy_s result into an exception through ThrowOnHResultError.
        ThrowOnHResultError(wmemcpy_s(_S1, _N1, _S2, _N));
    }

    internal unsafe static void CopyStringBuffer(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // A length of -1 means copy the whole string including its terminator: "abc" gives 3 + 1 =
        // 4 characters.
        if (nSrcLength == -1)
        {
            nSrcLength = (GetWideLength(pszSrc) + 1);
        }
        CopyWideCharsChecked(pszDest, (ulong)(nDestLength), pszSrc, (ulong)(nSrcLength));
    }

    internal unsafe static int GetWideLength(char* pszSrc, int nLength)
    {
        // Ignores the pointer and returns the given length as it is.
        return nLength;
    }

    internal unsafe static global::ATL.ATLSTRINGRESOURCEIMAGE* FindStringResourceImage(global::HINSTANCE__* hInstance, uint id)
    {
        // Computes the same block number as the other overload and passes it as the name argument,
        // with type 6 second, matching FindResourceW's name-then-type order. No language argument
        // is given.
        global::HRSRC__* hResource = FindResourceW(hInstance, (char*)(ushort)((((id >> 4) + 1u))), (char*)6);
        if (hResource == null)
        {
            return null;
        }
        return LoadStringResourceImage(hInstance, hResource, id);
    }

    /// <summary>
    /// Does nothing; the section is released only through DeleteCriticalSectionWrapper.
    /// </summary>
    internal unsafe static void ReleaseCriticalSectionWrapper(global::ATL.CComCriticalSection* kExp)
    {
    }

    internal unsafe static void RaiseSehException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        // Raises the exception with no arguments: an argument count of 0 and a null argument
        // array.
        RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
    }

    internal unsafe static int DeleteCriticalSectionWrapper(global::ATL.CComCriticalSection* kExp)
    {
        // Deletes the section and reports 0 whatever the outcome.
        DeleteCriticalSection((global::_RTL_CRITICAL_SECTION*)&(*kExp));
        return 0;
    }

    internal unsafe static global::ATL.CComBSTR* AssignBstr(global::ATL.CComBSTR* kExp, global::ATL.CComBSTR* bstrSrc)
    {
        // Copies from the source's raw BSTR pointer. A negative HRESULT from the copy becomes an
        // ATL exception; otherwise this wrapper is returned for chaining.
        int hr = AssignBstrCopy(&(*kExp), *((char**)(bstrSrc)));
        if (hr < 0)
        {
            Module1.ThrowAtlException(hr);
        }
        return &(*kExp);
    }

    internal unsafe static uint GetBstrLength(global::ATL.CComBSTR* kExp)
    {
        return SysStringLen(*((char**)(kExp)));
    }

    internal static int ThrowOnHResultError(int nError)
    {
        // Maps a C runtime error number to an ATL exception. 0 and 80 pass through and are
        // returned. 12 throws the same code ThrowOutOfMemory uses. 22 and 34 both throw the code
        // FormatString uses for a null format. Any other value, such as 5, throws a third, general
        // failure code.
        switch (nError)
        {
        default:
        {
            Module1.ThrowAtlException(-2147467259);
            break;
        }
        
        case 0:
        {
            break;
        }
        
        case 80:
        {
            break;
        }
        
        case 12:
        {
            Module1.ThrowAtlException(-2147024882);
            break;
        }
        
        case 22:
        {
            Module1.ThrowAtlException(-2147024809);
            break;
        }
        
        case 34:
        {
            Module1.ThrowAtlException(-2147024809);
            break;
        }
        }
        
        return nError;
    }

    internal unsafe static void CopyMemoryChecked(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        // Makes memcpy_s errors surface as ATL exceptions, using the mapping in
        // ThrowOnHResultError.
        ThrowOnHResultError(memcpy_s(_S1, _S1max, _S2, _N));
    }

    internal unsafe static int ocslen(char* x)
    {
        return lstrlenW(x);
    }

    internal unsafe static int AssignWideString(global::ATL.CComBSTR* kExp, char* lpsz)
    {
        // Measures the source with lstrlenW through ocslen and forwards it with that count.
        return AssignWideString(&(*kExp), lpsz, ocslen(lpsz));
    }

    internal unsafe static global::ATL.CComBSTR* AssignBstr(global::ATL.CComBSTR* kExp, char* pszSrc)
    {
        // Throws for a negative HRESULT from the assignment and otherwise returns this wrapper.
        int hr = AssignWideString(&(*kExp), pszSrc);
        if (hr < 0)
        {
            Module1.ThrowAtlException(hr);
        }
        return &(*kExp);
    }

    internal unsafe static void FreeBstr(global::ATL.CComBSTR* kExp)
    {
        // Frees the BSTR the wrapper holds; the slot itself is not cleared here.
        SysFreeString(*((char**)(kExp)));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsBstrNull(global::ATL.CComBSTR* kExp)
    {
        return 0L == *((long*)(kExp));
    }

    /// <summary>
    /// Stores the HRESULT in the first four bytes of the exception object.
    /// </summary>
    internal unsafe static global::ATL.CAtlException* InitAtlException(global::ATL.CAtlException* kExp, int hr)
    {
        *((int*)(kExp)) = hr;
        return &(*kExp);
    }

    internal unsafe static global::ATL.CComBSTR* ConstructComBstr(global::ATL.CComBSTR* kExp, char* pSrc)
    {
        // A null source gives a null BSTR with no allocation and no error. Only a failed
        // allocation for a non-null source throws.
        if (pSrc == null)
        {
            *((long*)(kExp)) = 0L;
        }
        else
        {
            *((char**)(kExp)) = SysAllocString(pSrc);
            if (Module1.IsBstrNull(&(*kExp)))
            {
                Module1.ThrowAtlException(-2147024882);
            }
        }
        return &(*kExp);
    }

    internal unsafe static int IsEqualGUID(global::_GUID* rguid1, global::_GUID* rguid2)
    {
        int __retval;
        // Compares all 16 bytes of the two GUIDs and returns 1 when they are equal and 0
        // otherwise, as an int rather than a bool.
        if (0 == memcmp(&(*rguid1), &(*rguid2), 16))
        {
            __retval = 1;
        }
        else
        {
            __retval = 0;
        }
        return __retval;
    }

    internal unsafe static int AreGuidsEqual(global::_GUID* guidOne, global::_GUID* guidOther)
    {
        return IsEqualGUID(&(*guidOne), &(*guidOther));
    }

    internal unsafe static void DestroyRegKey(global::ATL.CRegKey* kExp)
    {
        CloseRegKey(&(*kExp));
    }

    internal unsafe static global::IUnknown* GetControllingUnknown(global::CoMessageFilter* kExp)
    {
        // Resolves through GetUnknown to GetRawUnknown, so the filter acts as its own controlling
        // unknown.
        return GetUnknown(&(*kExp));
    }

    internal unsafe static global::IUnknown* GetUnknown(global::CoMessageFilter* kExp)
    {
        return GetRawUnknown(&(*kExp));
    }

    internal unsafe static int QueryMessageFilterInterface(global::CoMessageFilter* kExp, global::_GUID* iid, void** ppvObject)
    {
        // Looks up iid in the filter's interface entry table from GetMessageFilterEntries.
        return QueryInterfaceMap(&(*kExp), GetMessageFilterEntries(), &(*iid), ppvObject);
    }

    internal unsafe static global::ATL.ComObjectRoot* InitComObjectRoot(global::ATL.ComObjectRoot* kExp)
    {
        InitComObjectRootBase((global::ATL.CComObjectRootBase*)kExp);
        return &(*kExp);
    }

    internal unsafe static global::IMessageFilter* InitMessageFilterInterface(global::IMessageFilter* kExp)
    {
        InitUnknownInterface((global::IUnknown*)kExp);
        return &(*kExp);
    }

    internal unsafe static void DestroyMessageFilterPtr(global::ATL.MessageFilterPtr* kExp)
    {
        ReleaseMessageFilterPtrBase((global::ATL.MessageFilterPtrBase*)kExp);
    }

    internal unsafe static int FinalConstruct(global::CoMessageFilter* kExp)
    {
        // Construction always succeeds.
        return 0;
    }

    internal unsafe static uint OnMessagePending(global::CoMessageFilter* kExp, global::HTASK__* hThreadIDCallee, uint dwTickCount, uint dwPendingType)
    {
        // Returns 1 for every callee, tick count and pending type; none of the arguments is read.
        return 1u;
    }

    internal unsafe static uint OnRetryRejectedCall(global::CoMessageFilter* kExp, global::HTASK__* hThreadIDCallee, uint dwTickCount, uint dwRejectType)
    {
        // Returns 1000 for every rejected call, whatever the callee, elapsed ticks or reject type.
        return 1000u;
    }

    internal unsafe static void DestroyPendingLimitFilter(global::CoPendingLimitMessageFilter* kExp)
    {
        // Resets the filter with 0 as it is destroyed.
        ResetPendingLimitFilter(&(*kExp), 0L);
    }

    internal unsafe static global::ATL.MessageFilterPtr* InitMessageFilterPtr(global::ATL.MessageFilterPtr* kExp)
    {
        InitMessageFilterPtrBase((global::ATL.MessageFilterPtrBase*)kExp);
        return &(*kExp);
    }

    internal unsafe static global::IMessageFilter* GetMessageFilterRaw(global::ATL.MessageFilterPtrBase* kExp)
    {
        return (global::IMessageFilter*)(*((long*)(kExp)));
    }

    internal unsafe static global::IMessageFilter** GetMessageFilterAddress(global::ATL.MessageFilterPtrBase* kExp)
    {
        return (global::IMessageFilter**)&(*((long*)(kExp)));
    }

    internal unsafe static global::ATL.EventToken* GetMessageFilterToken(global::ATL.MessageFilterPtrBase* kExp)
    {
        // Reads the same first eight bytes as GetMessageFilterRaw but types them as an EventToken
        // pointer.
        return (global::ATL.EventToken*)(*((long*)(kExp)));
    }

    internal unsafe static int QueryMessageFilterObject(global::ATL.MessageFilterObject* kExp, global::_GUID* iid, void** ppvObject)
    {
        return QueryMessageFilterInterface((global::CoMessageFilter*)kExp, &(*iid), ppvObject);
    }

    internal unsafe static global::ATL.MessageFilterPtrBase* InitMessageFilterPtrBase(global::ATL.MessageFilterPtrBase* kExp)
    {
        *((long*)(kExp)) = 0L;
        return &(*kExp);
    }

    internal unsafe static void NoOpComRoot(global::ATL.CComObjectRootBase* kExp)
    {
    }

    internal unsafe static int GetComRootZero(global::ATL.CComObjectRootBase* kExp)
    {
        return 0;
    }

    internal unsafe static int GetComZero(global::ATL.ComObjectRoot* kExp)
    {
        return 0;
    }

    internal unsafe static void EmptyComRootHook(global::ATL.CComObjectRootBase* kExp)
    {
    }

    internal unsafe static void EmptyComRootHandleHook(global::ATL.CComObjectRootBase* kExp, void* h)
    {
    }

    internal unsafe static uint DecrementRefCount(int* p)
    {
        *p = *p - 1;
        // Uses a plain read-modify-write, not Interlocked, and returns the new count as uint. 1
        // becomes 0, and 0 becomes -1, which reads back as uint.MaxValue.
        return (uint)(*p);
    }

    internal unsafe static uint ReleaseComObjectRoot(global::ATL.ComObjectRoot* kExp)
    {
        // Treats the first int of the object as its reference count.
        return DecrementRefCount((int*)(&(*kExp)));
    }

    internal unsafe static uint IncrementRefCount(int* p)
    {
        *p = *p + 1;
        // Uses a plain increment and returns the result as uint: a count of 0 returns 1.
        return (uint)(*p);
    }

    internal unsafe static uint AddRefComObjectRoot(global::ATL.ComObjectRoot* kExp)
    {
        return IncrementRefCount((int*)(&(*kExp)));
    }

    internal unsafe static global::IUnknown* InitUnknownInterface(global::IUnknown* kExp)
    {
        return &(*kExp);
    }

    /// <summary>
    /// Starts the reference count at 0.
    /// </summary>
    internal unsafe static global::ATL.CComObjectRootBase* InitComObjectRootBase(global::ATL.CComObjectRootBase* kExp)
    {
        *((int*)(kExp)) = 0;
        return &(*kExp);
    }

    internal unsafe static void DestroyComObjectRootBase(global::ATL.CComObjectRootBase* kExp)
    {
    }

    internal unsafe static void DestroyComObjectRoot(global::ATL.ComObjectRoot* kExp)
    {
        DestroyComObjectRootBase((global::ATL.CComObjectRootBase*)kExp);
    }

    internal unsafe static int QueryInterfaceMap(void* pThis, global::ATL._ATL_INTMAP_ENTRY* pEntries, global::_GUID* iid, void** ppvObject)
    {
        return InternalQueryInterface(pThis, pEntries, &(*iid), ppvObject);
    }

    internal unsafe static void AtlMixedCheck(global::Inconsistent_definition_of_symbol__ATL_MIXED._Please_define_it_the_same_throughout_your_project* kExp)
    {
    }

    internal unsafe static global::ATL.InterfaceComPtr* CopyInterfaceComPtr(global::ATL.InterfaceComPtr* kExp, global::ATL.InterfaceComPtr* lp)
    {
        // Starts the new wrapper's base from the source's stored pointer value.
        InitInterfaceComPtrBase((global::ATL.InterfaceComPtrBase*)kExp, *((long*)(lp)));
        return &(*kExp);
    }

    internal unsafe static global::ATL.UnknownComQIPtr* CopyUnknownQIPtr(global::ATL.UnknownComQIPtr* kExp, global::ATL.UnknownComQIPtr* lp)
    {
        InitUnknownComPtr((global::ATL.UnknownComPtr*)kExp, *((global::IUnknown**)(lp)));
        return &(*kExp);
    }

    internal unsafe static void DestroyUnknownComPtr(global::ATL.UnknownComPtr* kExp)
    {
        ReleaseUnknownComPtrBase((global::ATL.UnknownComPtrBase*)kExp);
    }

    internal unsafe static global::ATL.CComBSTR* ConstructComBstr(global::ATL.CComBSTR* kExp, global::ATL.CComBSTR* src)
    {
        *((char**)(kExp)) = CloneBstr(&(*src));
        // Throws only when the source held a string and the clone came back null. Copying a null
        // source yields a null copy without error.
        if (!(Module1.IsBstrNull(&(*src))) && Module1.IsBstrNull(&(*kExp)))
        {
            Module1.ThrowAtlException(-2147024882);
        }
        return &(*kExp);
    }

    internal unsafe static char* CloneBstr(global::ATL.CComBSTR* kExp)
    {
        // Null in gives null out; otherwise the copy is made by byte length.
        if (Module1.IsBstrNull(&(*kExp)))
        {
            return null;
        }
        if (*((long*)(kExp)) != 0L)
        {
            return SysAllocStringByteLen((sbyte*)(*((char**)(kExp))), SysStringByteLen(*((char**)(kExp))));
        }
        return SysAllocStringByteLen(null, 0u);
    }

    /// <summary>
    /// Sets the two-byte type field at the start to empty before copying, so the copy treats the
    /// destination as holding nothing instead of reading uninitialized memory.
    /// </summary>
    internal unsafe static global::ATL.CComVariant* ConstructVariant(global::ATL.CComVariant* kExp, global::ATL.CComVariant* varSrc)
    {
        *((short*)(kExp)) = 0;
        InternalCopyVariant(&(*kExp), (global::tagVARIANT*)&(*varSrc));
        return &(*kExp);
    }

    internal unsafe static int CopyVariant(global::ATL.CComVariant* kExp, global::tagVARIANT* pSrc)
    {
        return VariantCopy((global::tagVARIANT*)&(*kExp), &(*pSrc));
    }

    /// <summary>
    /// Transfers ownership: the destination is zeroed, the source's value is taken and the source
    /// zeroed, then the value is stored. A source holding h ends at 0, with the destination holding
    /// h.
    /// </summary>
    internal unsafe static global::ATL.CHandle* MoveHandle(global::ATL.CHandle* kExp, global::ATL.CHandle* h)
    {
        *((long*)(kExp)) = 0L;
        SetHandleValue(&(*kExp), ReleaseHandle(&(*h)));
        return &(*kExp);
    }

    internal unsafe static void SetHandleValue(global::ATL.CHandle* kExp, void* h)
    {
        *((void**)(kExp)) = h;
    }

    internal unsafe static void* ReleaseHandle(global::ATL.CHandle* kExp)
    {
        // Returns the held value and leaves the wrapper at 0, so the wrapper no longer owns it.
        void* h = *((void**)(kExp));
        *((long*)(kExp)) = 0L;
        return h;
    }

    internal unsafe static void DestroyStringDispId(global::ATL.CComTypeInfoHolder.stringdispid* kExp)
    {
        // Frees the BSTR held in the entry's first field.
        FreeBstr((global::ATL.CComBSTR*)&(*kExp));
    }

    internal unsafe static global::ATL.UnknownComPtr* InitUnknownComPtr(global::ATL.UnknownComPtr* kExp, global::IUnknown* lp)
    {
        InitUnknownComPtrBase((global::ATL.UnknownComPtrBase*)kExp, &(*lp));
        return &(*kExp);
    }

    internal unsafe static global::ATL.DispatchComPtr* CopyDispatchComPtr(global::ATL.DispatchComPtr* kExp, global::ATL.DispatchComPtr* lp)
    {
        InitDispatchComPtrBase((global::ATL.DispatchComPtrBase*)kExp, *((long*)(lp)));
        return &(*kExp);
    }

    internal unsafe static global::DispatchDriver* CopyDispatchDriver(global::DispatchDriver* kExp, global::DispatchDriver* kSource)
    {
        // Initializes the new driver before assigning, so the assignment starts from an
        // initialized state.
        InitDispatchDriver(&(*kExp));
        AssignDispatchDriver(&(*kExp), &(*kSource));
        return &(*kExp);
    }

    internal unsafe static void ZeroDispParams(global::tagDISPPARAMS* pDParams)
    {
        // Zeroes all 24 bytes, so a caller passing no arguments sends null arrays and zero counts.
        memset(&(*pDParams), 0, 24);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DispatchDriverNotEquals(global::DispatchDriver* kExp, global::DispatchDriver* kDriver)
    {
        // The three overloads negate the matching DispatchDriverEquals overload for a driver, an
        // IDispatch or an IUnknown.
        return !(DispatchDriverEquals(&(*kExp), &(*kDriver)));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DispatchDriverNotEquals(global::DispatchDriver* kExp, global::IDispatch* iDispatch)
    {
        return !(DispatchDriverEquals(&(*kExp), &(*iDispatch)));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DispatchDriverNotEquals(global::DispatchDriver* kExp, global::IUnknown* iUnknown)
    {
        return !(DispatchDriverEquals(&(*kExp), &(*iUnknown)));
    }

    internal unsafe static int GetDispatchId(global::DispatchDriver* kExp, sbyte* ksName, int* pdid)
    {
        // Passes 0 and null for the extra lookup arguments of GetDispatchIdEx.
        return GetDispatchIdEx(&(*kExp), &(*ksName), 0, null, pdid);
    }

    internal unsafe static int GetDispatchId(global::DispatchDriver* kExp, char* ksName, int* pdid)
    {
        return GetDispatchIdEx(&(*kExp), &(*ksName), 0, null, pdid);
    }

    internal unsafe static int InvokeMethod(global::DispatchDriver* kExp, sbyte* ksMethod, global::tagDISPPARAMS* pDParams, global::tagVARIANT* pvarReturn)
    {
        // All three InvokeMethod overloads pass the same flag, 1, to InvokeDispatch. They differ
        // only in naming the member by narrow name, wide name or dispatch id.
        return InvokeDispatch(&(*kExp), &(*ksMethod), (ushort)(1), &(*pDParams), &(*pvarReturn));
    }

    internal unsafe static int InvokeMethod(global::DispatchDriver* kExp, char* ksMethod, global::tagDISPPARAMS* pDParams, global::tagVARIANT* pvarReturn)
    {
        return InvokeDispatch(&(*kExp), &(*ksMethod), (ushort)(1), &(*pDParams), &(*pvarReturn));
    }

    internal unsafe static int InvokeMethod(global::DispatchDriver* kExp, int didMethod, global::tagDISPPARAMS* pDParams, global::tagVARIANT* pvarReturn)
    {
        return InvokeDispatch(&(*kExp), didMethod, (ushort)(1), &(*pDParams), &(*pvarReturn));
    }

    internal unsafe static int InvokeMethodWithParams(global::DispatchDriver* kExp, int didMethod, global::tagVARIANT* pvarReturn, uint nParamCount, uint nNamedParamCount, sbyte* args)
    {
        // Hands the argument block straight through. nParamCount and nNamedParamCount tell the
        // callee how many entries to read from it.
        return InvokeDispatchWithArgs(&(*kExp), didMethod, (ushort)(1), &(*pvarReturn), nParamCount, nNamedParamCount, &(*args));
    }

    internal unsafe static void FreeStringArray(char** aksProperty)
    {
        FreeBuffer(&(*aksProperty));
    }

    internal unsafe static int ClearVariant(global::ATL.CComVariant* kExp)
    {
        // Returns VariantClear's result; DestroyVariant discards it.
        return VariantClear((global::tagVARIANT*)&(*kExp));
    }

    internal unsafe static void DestroyVariant(global::ATL.CComVariant* kExp)
    {
        ClearVariant(&(*kExp));
    }

    internal unsafe static global::ATL.CComVariant* ConstructVariant(global::ATL.CComVariant* kExp)
    {
        VariantInit((global::tagVARIANT*)&(*kExp));
        return &(*kExp);
    }

    internal unsafe static char* AtlA2WHelper(char* lpw, sbyte* lpa, int nChars, uint acp)
    {
        // A null buffer on either side gives null without writing anything.
        if (lpw == null || lpa == null)
        {
            return null;
        }
        *((short*)(lpw)) = 0;
        // The destination was set to an empty string before the conversion, so a failed conversion
        // still leaves a valid empty string at lpw even though null is returned. nChars is the
        // destination capacity in wide characters.
        int ret = MultiByteToWideChar(acp, 0u, lpa, -1, lpw, nChars);
        if (0 == ret)
        {
            return null;
        }
        return lpw;
    }

    internal static uint GetDefaultValue()
    {
        // Returns 3 on every call.
        return 3u;
    }
}
