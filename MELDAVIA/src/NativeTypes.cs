// Native Windows and ATL types that Module.cs names only as pointer targets; their fields are reached by offset.
internal struct HINSTANCE__ { }
internal struct HKEY__ { }
internal struct _OSVERSIONINFOA { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _s__ThrowInfo { }
internal struct tagVARIANT { }

namespace ATL
{
    internal struct CAtlException { }
    internal struct CComCriticalSection { }
    internal struct CAtlBaseModule { }
    internal struct CComBSTR { }
    internal struct CComVariant { }
    internal struct CHandle { }
    internal struct CRegKey { }
    internal struct CStringData { }
    internal struct _ATL_WIN_MODULE70 { }
    internal struct i { }
    internal struct aq { }
    internal struct ai { }
    internal struct az { }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL
{
    internal struct d
    {
        internal struct CAtlSafeAllocBufferNode { }
    }
}
