internal static partial class Module1
{
    /// <summary>
    /// Every static field in this group has FixedAddressValueType, so the runtime keeps it at one
    /// address for the whole process. Native code can therefore hold a pointer to it across garbage
    /// collections. None of the members shown here read or write these fields; the names and types
    /// are the only information about them here.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __native_dllmain_reason;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __native_vcclrit_reason;
    /// <summary>
    /// The enum declares only __uninitialized, its zero value, so this field starts in that state.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static global::__enative_startup_state __native_startup_state;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool PerProcessInitialized;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool NativeInitialized;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool NativeExitPending;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool StartupDone;
    /// <summary>
    /// A plain int counter field with a fixed address; nothing here changes it.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int DomainCount;
    /// <summary>
    /// The type is a pointer to a slot that holds a managed-calling-convention function pointer
    /// taking no arguments and returning nothing. Advancing it moves by one function-pointer width
    /// per slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_m;
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_m;
    /// <summary>
    /// Unsigned 64-bit, so it cannot hold a negative size; nothing here relates it to the two slot
    /// pointers above.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size;

    /// <summary>
    /// Bumps the COM reference count of whatever interface the smart-pointer struct holds, and does
    /// nothing when it holds none. The other typed AddRef helpers here funnel into this method.
    /// </summary>
    internal unsafe static void AddRefUnknownPtr(global::IUnknownPtr* kExp)
    {
        // Reads the struct's first eight bytes as the interface pointer, its only field
        // m_pInterface, and compares it against zero. This matches that field only where pointers
        // are eight bytes wide, so the process must be 64-bit.
        if (*((long*)(kExp)) != 0L)
        {
            (*((global::IUnknown**)(kExp)))->AddRef();
        }
    }

    /// <summary>
    /// The release counterpart of AddRefUnknownPtr: it drops one reference on the held interface
    /// and skips an empty holder. The holder keeps its old pointer value afterwards, so the caller
    /// must clear or overwrite it before the slot is used again.
    /// </summary>
    internal unsafe static void ReleaseUnknownPtr(global::IUnknownPtr* kExp)
    {
        // Same eight-byte null test as in AddRefUnknownPtr; an empty holder makes the call a no-op
        // instead of dereferencing null.
        if (*((long*)(kExp)) != 0L)
        {
            (*((global::IUnknown**)(kExp)))->Release();
        }
    }

    /// <summary>
    /// Each typed helper from here on reinterprets its holder as an IUnknownPtr and forwards the
    /// call. This is valid because every holder struct has one pointer field at offset 0, so the
    /// layouts coincide.
    /// </summary>
    internal unsafe static void AddRefBodyPtr(global::IBodyPtr* kExp)
    {
        AddRefUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseBodyPtr(global::IBodyPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseBuilderPtr(global::ITSLibBuilder3Ptr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void AddRefControlPointsPtr(global::IControlPointsPtr* kExp)
    {
        AddRefUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseControlPointsPtr(global::IControlPointsPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    /// <summary>
    /// Replaces the interface held in the slot and returns the same slot pointer, so the caller can
    /// chain calls. A null pInterface empties the slot: it is not AddRef'd, the old interface is
    /// released, and the slot becomes null.
    /// </summary>
    internal unsafe static global::IControlPointsPtr* AssignControlPointsInterface(global::IControlPointsPtr* kExp, global::NurbsLib.IControlPoints* pInterface)
    {
        // The new interface gains its reference before the old one is released. Tracing
        // self-assignment with an object whose count is 1: AddRef takes it to 2, the release
        // brings it back to 1, and the slot still holds a live object. In the reverse order the
        // count would hit 0 first and the object could be freed before it is stored.
        if (pInterface != null)
        {
            ((global::IUnknown*)pInterface)->AddRef();
        }
        // Releases whatever the slot held until now. An empty slot is skipped by the null test in
        // ReleaseUnknownPtr.
        ReleaseControlPointsPtr(&(*kExp));
        *((global::NurbsLib.IControlPoints**)(kExp)) = pInterface;
        // &(*kExp) is just kExp; the caller gets back the holder it passed in.
        return &(*kExp);
    }

    internal unsafe static void ReleaseEnumVariantPtr(global::IEnumVARIANTPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void AddRefMatrixPtr(global::IMatrixPtr* kExp)
    {
        AddRefUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseMatrixPtr(global::IMatrixPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseNurbDumpPtr(global::INurbDumpPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseNurbLibraryPtr(global::INurbLibrary4Ptr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void AddRefPropertiesPtr(global::IPropertiesPtr* kExp)
    {
        AddRefUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleasePropertiesPtr(global::IPropertiesPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseProvideClassInfoPtr(global::IProvideClassInfoPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseTypeInfoPtr(global::ITypeInfoPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void AddRefVectorPtr(global::IVectorPtr* kExp)
    {
        AddRefUnknownPtr((global::IUnknownPtr*)kExp);
    }

    internal unsafe static void ReleaseVectorPtr(global::IVectorPtr* kExp)
    {
        ReleaseUnknownPtr((global::IUnknownPtr*)kExp);
    }

    /// <summary>
    /// From here on every member is a body-less import bound to the native library LanvaNo. No
    /// EntryPoint is given, so the runtime looks each one up by its C# method name. Cdecl means the
    /// caller pops the arguments. SetLastError makes the runtime save the thread's last Win32 error
    /// right after the call, for Marshal.GetLastWin32Error to return.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void _app_exit_callback();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void _exit_callback();

    /// <summary>
    /// Takes no arguments and returns nothing, so any result from the native side can reach managed
    /// code only through state it changes or the saved last error.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ExitNativeRuntime();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void RunDefaultDomainInitialization();

    /// <summary>
    /// The only parameter is a raw pointer to a LanguageSupport. That struct's sole field is a
    /// GcHandleSlot, so the native side receives the address of that slot.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void RunModuleInitialization(
        global::CrtImplementationDetails.LanguageSupport* p0);

    /// <summary>
    /// With default marshaling, a bool return value is read as a 4-byte Win32 BOOL, where any
    /// nonzero value becomes true. This applies to every bool-returning import below.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static bool HasPerProcess();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static bool HasNative();

    /// <summary>
    /// The return is a managed object reference produced across the native boundary; how it is
    /// built depends entirely on the native export.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static object GetLockObject();

    /// <summary>
    /// Takes one managed object and returns nothing; the matching ReleaseValueHandle below takes no
    /// arguments.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void StoreValueHandle(
        object p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReleaseValueHandle();

    /// <summary>
    /// Takes a single 32-bit integer, the same width as the m_hr field of CAtlException.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ThrowAtlException(
        int p0);

    /// <summary>
    /// The three imports that follow take a pointer to a _bstr_t.Data_t, whose visible field is the
    /// wide-character buffer m_wstr. They pass that address to the native side unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void AddRefBstrData(
        global::_bstr_t.Data_t* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReleaseBstrData(
        global::_bstr_t.Data_t* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void FreeBstrDataContents(
        global::_bstr_t.Data_t* p0);

    /// <summary>
    /// Two integer arguments in, and an opaque module handle pointer out. HINSTANCE__ has no fields
    /// here, so the result can only be passed on, for example as the first argument of
    /// LoadStringResourceImage.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::HINSTANCE__* GetResourceInstanceForId(
        uint p0,
        int p1);

    /// <summary>
    /// The handle and resource pointers are opaque here. The returned image pointer also points to
    /// an empty struct, so it is only useful as an argument to other native calls.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::ATL.ATLSTRINGRESOURCEIMAGE* LoadStringResourceImage(
        global::HINSTANCE__* p0,
        global::HRSRC__* p1,
        uint p2);

    /// <summary>
    /// Writes into the WideString that the caller passes by pointer. That struct wraps a
    /// SimpleWideString, whose only field is the m_pszData character pointer. The int result is
    /// returned as-is.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int LoadStringResource(
        global::ATL.WideString* p0,
        global::HINSTANCE__* p1,
        uint p2);

    /// <summary>
    /// Returns an untyped pointer; the p1 parameter of InitSimpleString below has the same untyped
    /// void* form.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* GetStringManager();

    /// <summary>
    /// Each SimpleWideString import below takes the string struct by pointer and acts on its
    /// m_pszData field in native code. The char* arguments and results are UTF-16 buffers, because
    /// C# char is two bytes.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InitSimpleString(
        global::ATL.SimpleWideString* p0,
        void* p1);

    /// <summary>
    /// Passes a character pointer together with an int; the native side gets both values unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void SetString(
        global::ATL.SimpleWideString* p0,
        char* p1,
        int p2);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int GetStringLength(
        global::ATL.SimpleWideString* p0);

    /// <summary>
    /// Returns a raw character pointer into memory owned by the native side. Writing through it
    /// stays valid only while that memory is alive.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static char* PrepareBuffer(
        global::ATL.SimpleWideString* p0,
        int p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReleaseBufferLength(
        global::ATL.SimpleWideString* p0,
        int p1);

    /// <summary>
    /// The CStringData imports take a pointer whose visible field is pStringMgr. CloneStringData
    /// returns a new pointer of the same type, which a caller can hand back to ReleaseStringData.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static bool IsStringDataLocked(
        global::ATL.CStringData* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::ATL.CStringData* CloneStringData(
        global::ATL.CStringData* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReleaseStringData(
        global::ATL.CStringData* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void* GetStringDataChars(
        global::ATL.CStringData* p0);

    /// <summary>
    /// Both assignment imports target a CComBSTR by pointer. The second one also takes an explicit
    /// int beside the character pointer, so the text it is given need not be read up to a
    /// terminator.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int AssignBstrCopy(
        global::ATL.CComBSTR* p0,
        char* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int AssignWideString(
        global::ATL.CComBSTR* p0,
        char* p1,
        int p2);

    /// <summary>
    /// The two VARIANT structs are empty here, so their contents are handled entirely in native
    /// code; only the addresses cross.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InternalCopyVariant(
        global::ATL.CComVariant* p0,
        global::tagVARIANT* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InitDispatchDriver(
        global::DispatchDriver* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void AssignDispatchDriver(
        global::DispatchDriver* p0,
        global::DispatchDriver* p1);

    /// <summary>
    /// The three overloads share one export name, because none sets EntryPoint. The C# compiler
    /// picks an overload from the static type of the second argument, but the native function
    /// receives a raw pointer in every case.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static bool DispatchDriverEquals(
        global::DispatchDriver* p0,
        global::DispatchDriver* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static bool DispatchDriverEquals(
        global::DispatchDriver* p0,
        global::IDispatch* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static bool DispatchDriverEquals(
        global::DispatchDriver* p0,
        global::IUnknown* p1);

    /// <summary>
    /// The sbyte* overload passes 8-bit characters and the char* overload passes UTF-16. Both bind
    /// to the same export GetDispatchIdEx, so the native side receives just a pointer either way.
    /// The int* parameter is a place where the native side can write a result.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int GetDispatchIdEx(
        global::DispatchDriver* p0,
        sbyte* p1,
        uint p2,
        void* p3,
        int* p4);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int GetDispatchIdEx(
        global::DispatchDriver* p0,
        char* p1,
        uint p2,
        void* p3,
        int* p4);

    /// <summary>
    /// All three InvokeDispatch overloads reach one export. The first two pass a character pointer
    /// as p1; the third passes a plain int in that position. The ushort p2 and the DISPPARAMS
    /// pointer are forwarded unchanged, and results are written through the tagVARIANT pointer.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int InvokeDispatch(
        global::DispatchDriver* p0,
        sbyte* p1,
        ushort p2,
        global::tagDISPPARAMS* p3,
        global::tagVARIANT* p4);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int InvokeDispatch(
        global::DispatchDriver* p0,
        char* p1,
        ushort p2,
        global::tagDISPPARAMS* p3,
        global::tagVARIANT* p4);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int InvokeDispatch(
        global::DispatchDriver* p0,
        int p1,
        ushort p2,
        global::tagDISPPARAMS* p3,
        global::tagVARIANT* p4);

    /// <summary>
    /// The two Init...ComPtrBase imports take the target struct by pointer plus a 64-bit value.
    /// InitUnknownComPtrBase takes an IUnknown pointer instead.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InitDispatchComPtrBase(
        global::ATL.DispatchComPtrBase* p0,
        long p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InitInterfaceComPtrBase(
        global::ATL.InterfaceComPtrBase* p0,
        long p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void InitUnknownComPtrBase(
        global::ATL.UnknownComPtrBase* p0,
        global::IUnknown* p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReleaseUnknownComPtrBase(
        global::ATL.UnknownComPtrBase* p0);

    /// <summary>
    /// Returns a pointer to an interface-map entry struct, which has the same type as the p1
    /// parameter of InternalQueryInterface.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::ATL._ATL_INTMAP_ENTRY* GetMessageFilterEntries();

    /// <summary>
    /// The void** parameter is an output slot, which the native side can fill with an interface
    /// pointer for the requested GUID. The int result is returned unchanged, with no check on the
    /// managed side.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static int InternalQueryInterface(
        void* p0,
        global::ATL._ATL_INTMAP_ENTRY* p1,
        global::_GUID* p2,
        void** p3);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::IUnknown* GetRawUnknown(
        global::CoMessageFilter* p0);

    /// <summary>
    /// Takes the base struct of a MessageFilterPtr. That base sits at offset 0, so a
    /// MessageFilterPtr address can be cast to it.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ReleaseMessageFilterPtrBase(
        global::ATL.MessageFilterPtrBase* p0);

    /// <summary>
    /// Takes a pending-limit filter pointer and a 64-bit value; both types are opaque here.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void ResetPendingLimitFilter(
        global::CoPendingLimitMessageFilter* p0,
        long p1);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void CloseRegKey(
        global::ATL.CRegKey* p0);

    /// <summary>
    /// The two module imports take pointers to empty structs, so the module state lives only in
    /// native memory.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void TermAtlModule(
        global::ATL.CAtlModule* p0);

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static void TermDllModule(
        global::ATL.SpaceClaimDllModule* p0);

    /// <summary>
    /// Each GUID getter returns a pointer into native memory. Through it the 16-byte _GUID layout
    /// declared in NativeTypes can be read in place.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::_GUID* GetUnknownIid();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::_GUID* GetBodyIid();

    [global::System.Runtime.InteropServices.DllImport("LanvaNo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity()]
    public unsafe extern static global::_GUID* GetNurbDumpIid();
}
