// The native types that Module1 names: Windows SDK, comutil, ATL, the CRT, the module's own COM
// classes and the NurbsLib smart pointers. Each holds only the fields that Module1 reads and writes;
// a type that Module1 only passes along is empty.

internal struct _GUID
{
    /// <summary>
    /// Field order and widths are 4, 2, 2 and 8 bytes, 16 in all, laid out in sequence as C# does
    /// for structs by default. This matches the Windows GUID layout, so the native GUID pointers
    /// can be read directly.
    /// </summary>
    internal uint Data1;
    internal ushort Data2;
    internal ushort Data3;
    internal unsafe fixed byte Data4[8];
}

internal struct tagDISPPARAMS
{
    /// <summary>
    /// The order array pointer, named-argument pointer, then the two counts follows the Windows
    /// DISPPARAMS layout. The struct can therefore be handed to InvokeDispatch by address.
    /// </summary>
    internal unsafe global::tagVARIANT* rgvarg;
    internal unsafe int* rgdispidNamedArgs;
    internal uint cArgs;
    internal uint cNamedArgs;
}

/// <summary>
/// These structs have no fields because Module1 only passes pointers to them and never reads
/// through them.
/// </summary>
internal struct tagVARIANT { }
internal struct _EXCEPTION_POINTERS { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _s__ThrowInfo { }
internal struct HINSTANCE__ { }
internal struct HRSRC__ { }
internal struct HKEY__ { }
internal struct HTASK__ { }
internal struct IDispatch { }
internal struct IEnumVARIANT { }
internal struct IProvideClassInfo { }
internal struct ITypeInfo { }
internal struct IMessageFilter { }
internal struct DispatchDriver { }
internal struct CoMessageFilter { }
internal struct CoPendingLimitMessageFilter { }
internal struct CCImpSpaceClaimModule { }

/// <summary>
/// The only member is the zero value, so a default-initialized field of this enum holds
/// __uninitialized.
/// </summary>
internal enum __enative_startup_state
{
    __uninitialized
}

/// <summary>
/// Holds a single untyped native pointer. LanguageSupport embeds this slot as its only field.
/// </summary>
internal struct GcHandleSlot
{
    internal unsafe void* m_handle;
}

internal struct _bstr_t
{
    internal unsafe Data_t* m_Data;

    internal struct Data_t
    {
        internal unsafe char* m_wstr;
    }
}

internal struct _variant_t { }

/// <summary>
/// Each smart-pointer struct from here on holds exactly one interface pointer at offset 0. Module1
/// relies on this shared layout when it casts between these types and reads the field as a long.
/// </summary>
internal struct IUnknownPtr
{
    internal unsafe global::IUnknown* m_pInterface;
}

internal struct IBodyPtr
{
    internal unsafe global::NurbsLib.IBody* m_pInterface;
}

internal struct IControlPointsPtr
{
    internal unsafe global::NurbsLib.IControlPoints* m_pInterface;
}

internal struct IEnumVARIANTPtr
{
    internal unsafe global::IEnumVARIANT* m_pInterface;
}

internal struct IMatrixPtr
{
    internal unsafe global::NurbsLib.IMatrix* m_pInterface;
}

internal struct INurbDumpPtr
{
    internal unsafe global::NurbsLib.INurbDump* m_pInterface;
}

internal struct INurbLibrary4Ptr
{
    internal unsafe global::NurbsLib.INurbLibrary4* m_pInterface;
}

internal struct IPropertiesPtr
{
    internal unsafe global::NurbsLib.IProperties* m_pInterface;
}

internal struct IProvideClassInfoPtr
{
    internal unsafe global::IProvideClassInfo* m_pInterface;
}

internal struct ITSLibBuilder3Ptr
{
    internal unsafe global::NurbsLib.ITSLibBuilder3* m_pInterface;
}

internal struct ITypeInfoPtr
{
    internal unsafe global::ITypeInfo* m_pInterface;
}

internal struct IVectorPtr
{
    internal unsafe global::NurbsLib.IVector* m_pInterface;
}

namespace Inconsistent_definition_of_symbol__ATL_MIXED
{
    /// <summary>
    /// An empty struct whose name carries the whole message; nothing in Module1 uses it.
    /// </summary>
    internal struct _Please_define_it_the_same_throughout_your_project { }
}

namespace CrtImplementationDetails
{
    internal struct LanguageSupport
    {
        internal global::GcHandleSlot m_handle;
    }

    internal struct Progress
    {
        internal enum State
        {
            Nothing
        }
    }

    internal class ThisModule { }
}

namespace ATL
{
    internal struct ATLSTRINGRESOURCEIMAGE { }
    internal struct CAtlBaseModule { }
    internal struct CAtlModule { }
    internal struct SpaceClaimAtlModule { }
    internal struct SpaceClaimDllModule { }
    internal struct CRegKey { }
    internal struct _ATL_INTMAP_ENTRY { }
    internal struct EventToken { }
    internal struct MessageFilterObject { }
    internal struct InterfaceComPtrBase { }
    internal struct UnknownComPtrBase { }
    internal struct UnknownComPtr { }
    internal struct DispatchComPtrBase { }

    internal struct CAtlException
    {
        internal int m_hr;
    }

    internal struct CComBSTR
    {
        internal unsafe char* m_str;
    }

    internal struct CComCriticalSection
    {
        /// <summary>
        /// A fixed 40-byte inline buffer, so the struct has a set size without exposing individual
        /// fields.
        /// </summary>
        internal unsafe fixed byte m_sec[40];
    }

    internal struct CComObjectRootBase
    {
        internal int m_dwRef;
    }

    /// <summary>
    /// The base is the first and only field, so a ComObjectRoot pointer is also a pointer to its
    /// m_dwRef counter.
    /// </summary>
    internal struct ComObjectRoot
    {
        internal CComObjectRootBase m_base;
    }

    internal struct CComTypeInfoHolder
    {
        internal struct stringdispid
        {
            internal CComBSTR bstr;
        }
    }

    internal struct CComVariant
    {
        internal ushort vt;
    }

    internal struct CHandle
    {
        internal unsafe void* m_h;
    }

    internal struct CStringData
    {
        internal unsafe void* pStringMgr;
    }

    internal struct SimpleWideString
    {
        internal unsafe char* m_pszData;
    }

    internal struct WideString
    {
        internal SimpleWideString m_base;
    }

    internal struct InterfaceComPtr
    {
        internal unsafe void* p;
    }

    internal struct UnknownComQIPtr
    {
        internal unsafe global::IUnknown* p;
    }

    internal struct DispatchComPtr
    {
        internal unsafe global::IDispatch* p;
    }

    internal struct MessageFilterPtrBase
    {
        internal unsafe global::IMessageFilter* p;
    }

    /// <summary>
    /// Nests the base as its only field at offset 0, which lets Module1's
    /// ReleaseMessageFilterPtrBase accept this struct's address after a cast.
    /// </summary>
    internal struct MessageFilterPtr
    {
        internal MessageFilterPtrBase m_base;
    }
}
