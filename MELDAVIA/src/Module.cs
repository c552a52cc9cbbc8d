/*
 * Binds native allocation, string, locale, COM variant, critical-section and MPI_ device functions
 * through P/Invoke, and reimplements small helpers that work on raw pointers to structures whose
 * pointer and length fields are all 4-byte ints. Each helper takes its structure as a pointer and
 * reads or writes fixed offsets. For example, a string object holds a pointer to character data
 * that sits 16 bytes past a header of lengths and a reference count. Raw buffers come from malloc
 * and go back through free or the matching release helper. Failures come back either as returned
 * HRESULT-style ints or as a code passed to hk, with -2147024882 passed after each failed
 * allocation that calls hk.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
/// <summary>
/// Every raw buffer the helpers below allocate comes from malloc and is released with free, so such
/// memory must not be handed to delete or to a COM string function.
/// </summary>
[DllImport("msvcrt.dll", EntryPoint="malloc", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void* malloc(uint p0);
[DllImport("msvcrt.dll", EntryPoint="free", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void free(void* p0);
[DllImport("msvcrt.dll", EntryPoint="_resetstkoflw", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern int _resetstkoflw();
/// <summary>
/// Takes a 32-bit target. InterlockedExchangePointer and RefreshCachedBindMode cast pointers to int
/// to use it, so a whole pointer is exchanged only where pointers are four bytes wide.
/// </summary>
[DllImport("kernel32.dll", EntryPoint="InterlockedExchange", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int InterlockedExchange(int* p0, int p1);
[DllImport("kernel32.dll", EntryPoint="GetACP", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern uint GetACP();
[DllImport("kernel32.dll", EntryPoint="GetLocaleInfoA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);
[DllImport("kernel32.dll", EntryPoint="GetThreadLocale", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern uint GetThreadLocale();
[DllImport("kernel32.dll", EntryPoint="GetVersionExA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* p0);
[DllImport("KERNEL32.dll", EntryPoint="MultiByteToWideChar", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, ushort* p4, int p5);
[DllImport("kernel32.dll", EntryPoint="WideCharToMultiByte", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
/// <summary>
/// RaiseAtlException and ShortArrayGetAt call this with an argument count of 0 and a null argument
/// array, so the raised exception carries only its code and flags.
/// </summary>
[DllImport("kernel32.dll", EntryPoint="RaiseException", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void RaiseException(uint p0, uint p1, uint p2, uint* p3);
[DllImport("msvcrt.dll", EntryPoint="_CxxThrowException", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
[DllImport("kernel32.dll", EntryPoint="GetLastError", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern uint GetLastError();
[DllImport("kernel32.dll", EntryPoint="InitializeCriticalSection", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);
[DllImport("kernel32.dll", EntryPoint="DeleteCriticalSection", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
/// <summary>
/// These two copy strings by byte count, so the BSTR copies below keep embedded zero characters and
/// the exact stored length instead of stopping at the first zero.
/// </summary>
[DllImport("oleaut32.dll", EntryPoint="SysStringByteLen", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint SysStringByteLen(ushort* p0);
[DllImport("oleaut32.dll", EntryPoint="SysAllocStringByteLen", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe ushort* SysAllocStringByteLen(sbyte* p0, uint p1);
/// <summary>
/// VariantCopy clears its destination before copying, so the destination must already hold a valid
/// variant; ComVariantCopyConstruct zeroes the type word for that reason.
/// </summary>
[DllImport("oleaut32.dll", EntryPoint="VariantCopy", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
[DllImport("kernel32.dll", EntryPoint="InterlockedDecrement", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int InterlockedDecrement(int* p0);
[DllImport("kernel32.dll", EntryPoint="GetVersion", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern uint GetVersion();
[DllImport("kernel32.dll", EntryPoint="lstrcmpiA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int lstrcmpiA(sbyte* p0, sbyte* p1);
[DllImport("kernel32.dll", EntryPoint="lstrlenW", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int lstrlenW(ushort* p0);
[DllImport("msvcrt.dll", EntryPoint="wcscpy", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe ushort* wcscpy(ushort* p0, ushort* p1);
[DllImport("kernel32.dll", EntryPoint="lstrlenA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int lstrlenA(sbyte* p0);
[DllImport("user32.dll", EntryPoint="CharLowerA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* CharLowerA(sbyte* p0);
[DllImport("user32.dll", EntryPoint="CharUpperA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* CharUpperA(sbyte* p0);
[DllImport("msvcrt.dll", EntryPoint="strcat", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* strcat(sbyte* p0, sbyte* p1);
/// <summary>
/// The MPI_ imports bind to two native libraries with the Winapi convention, and each is declared
/// with a uint return. Text arguments are raw sbyte pointers, so callers pass null-terminated byte
/// buffers.
/// </summary>
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_WhatIsAvailable", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_WhatIsAvailable(sbyte* p0, sbyte* p1, uint* p2);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_SearchFirst", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SearchFirst(sbyte* p0, sbyte* p1, uint* p2);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_SearchNext", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SearchNext(sbyte* p0, sbyte* p1, uint* p2);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_Open", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern uint MPI_Open(uint p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_Close", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern uint MPI_Close(uint p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetDeveloperId", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetDeveloperId(uint* p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetSerialNr", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetSerialNr(uint* p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetManufacturerId", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetManufacturerId(uint* p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetBoxType", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetBoxType(sbyte* p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_ReadID", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_ReadID(uint p0, uint* p1);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_ReadMem", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_ReadMem(uint p0, uint p1, uint p2, sbyte* p3);
[DllImport("msvcrt.dll", EntryPoint="??3@YAXPAX@Z", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void delete(void* p0);
[DllImport("LICENSE.dll", EntryPoint="lc", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe void* lc(uint p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_WriteMem", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_WriteMem(uint p0, uint p1, uint p2, sbyte* p3);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GenerateKeyPairRSA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GenerateKeyPairRSA(uint p0, byte* p1, byte* p2, uint* p3);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_GetRandomSequence", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetRandomSequence(uint p0, void* p1);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetLicenseInfo", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetLicenseInfo(uint p0, uint* p1, uint* p2);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetLibVersion", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetLibVersion(uint p0, uint* p1);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetDrvVersion", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetDrvVersion(uint p0, uint* p1);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetBoxInfo", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetBoxInfo(uint p0, ushort* p1, uint* p2);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetLastError", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetLastError(uint* p0, sbyte* p1);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_ProcessDataObject", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_ProcessDataObject(uint p0, uint p1, uint p2, uint p3, void* p4, uint* p5, void* p6);
[DllImport("user32.dll", EntryPoint="UnregisterClassA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);
[DllImport("kernel32.dll", EntryPoint="CompareStringA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int CompareStringA(uint p0, uint p1, sbyte* p2, int p3, sbyte* p4, int p5);
[DllImport("kernel32.dll", EntryPoint="GetEnvironmentVariableA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetEnvironmentVariableA(sbyte* p0, sbyte* p1, uint p2);
[DllImport("KERNEL32.dll", EntryPoint="GetStringTypeExA", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int GetStringTypeExA(uint p0, uint p1, sbyte* p2, int p3, ushort* p4);
[DllImport("msvcrt.dll", EntryPoint="strlen", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint strlen(sbyte* p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_SetNetworkParameter", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SetNetworkParameter(sbyte* p0, sbyte* p1);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_GetNetworkParameter", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetNetworkParameter(sbyte* p0, sbyte* p1, uint p2);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_SubmitPassword", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SubmitPassword(sbyte* p0, sbyte* p1, uint p2);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_SubmitPasswordEx", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SubmitPasswordEx(sbyte* p0, sbyte* p1, byte* p2, uint p3);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_ErasePassword", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_ErasePassword(sbyte* p0);
[DllImport("KPIEnvLib.dll", EntryPoint="MPI_SetChannel", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SetChannel(sbyte* p0, sbyte* p1, void* p2);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_SubmitEncryptionKey", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_SubmitEncryptionKey(sbyte* p0, uint p1, byte* p2, uint p3);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_Encrypt", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_Encrypt(sbyte* p0, ushort p1, ushort p2, sbyte* p3);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_Decrypt", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_Decrypt(sbyte* p0, ushort p1, ushort p2, sbyte* p3);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_EncryptEx", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_EncryptEx(sbyte* p0, sbyte* p1, uint p2, void* p3, uint* p4, void* p5);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_DecryptEx", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_DecryptEx(sbyte* p0, sbyte* p1, uint p2, void* p3, uint* p4, void* p5);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_EraseEncryptionKey", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_EraseEncryptionKey(sbyte* p0);
[DllImport("KPIOpLib.dll", EntryPoint="MPI_GetHash", CallingConvention = CallingConvention.Winapi, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe uint MPI_GetHash(sbyte* p0, ushort p1, void* p2, ushort* p3, byte* p4);
[DllImport("msvcrt.dll", EntryPoint="ld", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern void ld();
[DllImport("msvcrt.dll", EntryPoint="le", CallingConvention = CallingConvention.Cdecl, PreserveSig=true, SetLastError=false)]
[SuppressUnmanagedCodeSecurity]
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
public static extern unsafe int le(void* p0, uint p1, void* p2);
/// <summary>
/// Array allocation maps directly onto malloc with no null check, so a failed allocation returns
/// null to the caller unchanged.
/// </summary>
public static unsafe void* OperatorNewArray(uint nBytes)
{
return malloc(nBytes);
}
/// <summary>
/// Calls free directly, so it must only receive pointers that came from OperatorNewArray or malloc.
/// </summary>
public static unsafe void OperatorDeleteArray(void* p)
{
free(p);
}
/// <summary>
/// Swaps the pointer as a 32-bit int and returns the previous value. The int casts carry the full
/// pointer only where pointers are four bytes.
/// </summary>
public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
{
return (void*)InterlockedExchange((int*)pp, (int)pNew);
}
/// <summary>
/// Returns the constant 3 without querying the system, so conversions that use this helper get that
/// code page value regardless of what GetACP would report.
/// </summary>
public static uint GetConversionACP()
{
return 3u;
}
/// <summary>
/// Raises the code with no arguments. The flags pass straight through, so a caller that wants a
/// noncontinuable exception must set that bit itself.
/// </summary>
public static unsafe void RaiseAtlException(uint dwExceptionCode, uint dwExceptionFlags)
{
RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
}
/// <summary>
/// Stores hr in the first int of the exception object and returns the same pointer, so construction
/// can be chained.
/// </summary>
[SpecialName]
public static unsafe ATL.CAtlException* InitAtlException(ATL.CAtlException* h, int hr)
{
*((int*)h) = hr;
return h;
}
/// <summary>
/// Turns the thread's last Win32 error into an HRESULT-style value and passes it to hk.
/// </summary>
public static void AtlThrowLastWin32()
{
uint lastError = Module.GetLastError();
uint hr;
// Zero, and values that are already negative as int, pass through unchanged. Positive codes keep
// their low 16 bits and gain the 0x80070000 prefix, so error 5 becomes 0x80070005, which is
// -2147024891 as an int, while error 0 passes 0 to hk.
if ((int)lastError <= 0)
{
    hr = lastError;
}
else
{
    hr = lastError & 65535u | 2147942400u;
}
hk((int)hr);
}
/// <summary>
/// Initializes the critical section that starts the ATL object. Returns 0 on success, or an
/// HRESULT-style value if the native call raised a structured exception.
/// </summary>
public static unsafe int CriticalSectionInit(ATL.CComCriticalSection* h)
{
    int result = 0;
    try
    {
        Module.InitializeCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }
    catch
    {
        // Marshal.GetExceptionCode reports the structured exception code. Only -1073741801 maps to
        // -2147024882, the value this file uses after failed allocations; any other code maps to
        // -2147467259.
        int hr;
        if(-1073741801 != System.Runtime.InteropServices.Marshal.GetExceptionCode())
        {
                hr = -2147467259;
        }
        else
        {
                hr = -2147024882;
        }
        
        result = hr;
    }

    return result;
}
/// <summary>
/// Deletes the section and always reports 0. It must only run on a section that CriticalSectionInit
/// initialized successfully.
/// </summary>
public static unsafe int CriticalSectionTerm(ATL.CComCriticalSection* h)
{
    Module.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
    return 0;
}
/// <summary>
/// Reads the module handle stored as an int at offset 4 of the base module structure.
/// </summary>
public static unsafe HINSTANCE__* GetModuleInstance(ATL.CAtlBaseModule* h)
{
    return (HINSTANCE__*)(*((int*)((long)h + 4)));
}
/// <summary>
/// A null source gives a null copy. Otherwise the string is duplicated by byte length, so a
/// 3-character string stored in 6 bytes is copied as exactly 6 bytes plus a terminator.
/// </summary>
[SpecialName]
public static unsafe ATL.CComBSTR* ComBstrCopyConstruct(ATL.CComBSTR* h, ATL.CComBSTR* src)
{
    int copy;
    uint source = (uint)(*((int*)src));
    if(source == 0u)
    {
            copy = 0;
    }
    else
    {
            copy = (int)Module.SysAllocStringByteLen((sbyte*)(*((int*)src)), Module.SysStringByteLen((ushort*)source));
    }
    
    *((int*)h) = copy;
    // Failure means a non-null source with a null copy, so copying an empty holder never reaches
    // hk. The destination is written before this check, so it already holds 0 when hk is called.
    if((*((int*)src) != 0) && (copy == 0))
    {
            hk(-2147024882);
    }
    
    return h;
}
/// <summary>
/// Returns a new BSTR that the caller owns. Null comes back both for a null source and for a failed
/// allocation, so the return value alone does not tell these cases apart.
/// </summary>
public static unsafe ushort* ComBstrCopy(ATL.CComBSTR* h)
{
    uint source = (uint)(*((int*)h));
    if(source == 0u)
    {
            return null;
    }
    
    return Module.SysAllocStringByteLen((sbyte*)(*((int*)h)), Module.SysStringByteLen((ushort*)source));
}
/// <summary>
/// Empty means a null pointer; a non-null BSTR of zero length does not count as empty here.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool ComBstrIsEmpty(ATL.CComBSTR* h)
{
    return *((int*)h) == 0;
}
/// <summary>
/// Zeroing the type word first gives VariantCopy a valid destination to clear; without it,
/// VariantCopy would act on whatever bytes the new object already held.
/// </summary>
[SpecialName]
public static unsafe ATL.CComVariant* ComVariantCopyConstruct(ATL.CComVariant* h, ATL.CComVariant* varSrc)
{
    *((short*)h) = 0;
    int hr = Module.VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc);
    // On failure the copy gets type 10 and the failing HRESULT is stored in the value field at
    // offset 8, so the object reports the error instead of holding partial data.
    if(hr < 0)
    {
            *((short*)h) = 10;
        *((int*)((long)h + 8)) = hr;
    }
    
    return h;
}
/// <summary>
/// Unlike the construct and attach helpers, this returns the VariantCopy result without marking the
/// destination, so the caller must handle errors.
/// </summary>
public static unsafe int ComVariantCopy(ATL.CComVariant* h, tagVARIANT* pSrc)
{
    return Module.VariantCopy((tagVARIANT*)h, pSrc);
}
/// <summary>
/// Copies the source rather than taking it over, so pSrc keeps its contents. On failure it marks
/// the destination the same way ComVariantCopyConstruct does.
/// </summary>
public static unsafe void ComVariantAttach(ATL.CComVariant* h, tagVARIANT* pSrc)
{
    int hr = Module.VariantCopy((tagVARIANT*)h, pSrc);
    if(hr >= 0)
    {
            return;
    }
    
    *((short*)h) = 10;
    *((int*)((long)h + 8)) = hr;
}
/// <summary>
/// Moves the handle value: the source is zeroed before the destination takes it, so exactly one
/// object holds a given handle afterwards.
/// </summary>
[SpecialName]
public static unsafe ATL.CHandle* HandleMoveConstruct(ATL.CHandle* p, ATL.CHandle* h)
{
    *((int*)p) = 0;
    int handle = *((int*)h);
    *((int*)h) = 0;
    *((int*)p) = handle;
    return p;
}
/// <summary>
/// Overwrites the held value without releasing the previous one.
/// </summary>
public static unsafe void HandleAttach(ATL.CHandle* p, void* h)
{
    *((int*)p) = (int)h;
}
/// <summary>
/// Returns the held value and zeroes the field, which passes ownership of the handle to the caller.
/// </summary>
public static unsafe void* HandleDetach(ATL.CHandle* h)
{
    int handle = *((int*)h);
    *((int*)h) = 0;
    return (void*)handle;
}
/// <summary>
/// Frees the buffer whose pointer sits at offset 32, then zeroes that pointer and the two ints
/// after it. This is the same pointer-plus-two-counts pattern that ShortArrayTerm clears. A null
/// buffer is skipped, but the counts are still reset.
/// </summary>
public static unsafe void WinModuleTerm(ATL._ATL_WIN_MODULE70* h)
{
    int* resources = (int*)((long)h + 32);
    uint buffer = (uint)(*resources);
    if(buffer != 0u)
    {
            Module.free((void*)buffer);
        *resources = 0;
    }
    
    *((int*)((long)resources + 4)) = 0;
    *((int*)((long)resources + 8)) = 0;
}
/// <summary>
/// Applies the same transfer as HandleMoveConstruct to a registry key holder, leaving the source
/// key field at 0.
/// </summary>
[SpecialName]
public static unsafe ATL.CRegKey* RegKeyMoveConstruct(ATL.CRegKey* h, ATL.CRegKey* key)
{
    *((int*)h) = 0;
    int handle = *((int*)key);
    *((int*)key) = 0;
    *((int*)h) = handle;
    return h;
}
/// <summary>
/// Hands the key to the caller and zeroes the holder, so the holder no longer refers to it.
/// </summary>
public static unsafe HKEY__* RegKeyDetach(ATL.CRegKey* h)
{
    int handle = *((int*)h);
    *((int*)h) = 0;
    return (HKEY__*)handle;
}
/// <summary>
/// Replaces the stored key without closing the old one.
/// </summary>
public static unsafe void RegKeyAttach(ATL.CRegKey* h, HKEY__* hKey)
{
    *((int*)h) = (int)hKey;
}
/// <summary>
/// Checks the structure before writing to it: a null pointer, or a first int other than 44, returns
/// -2147024809 and changes nothing. Otherwise it zeroes the int at offset 28, initializes the
/// critical section at offset 4 and returns that result.
/// </summary>
public static unsafe int WinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
{
    if(pWinModule == null)
    {
            return -2147024809;
    }
    
    if(*((int*)pWinModule) != 44)
    {
            return -2147024809;
    }
    
    *((int*)((long)pWinModule + 28)) = 0;
    return CriticalSectionInit((ATL.CComCriticalSection*)((long)pWinModule + 4));
}
/// <summary>
/// Character data starts right after the 16-byte header, so the data pointer is the header address
/// plus 16; StringGetData reverses this step.
/// </summary>
public static unsafe void* StringDataGetData(ATL.CStringData* h)
{
    return (void*)((long)h + 16);
}
/// <summary>
/// A negative value in the int at offset 12 reads as locked, and a value above 1 reads as shared.
/// StringPrepareWrite and StringPrepareWriteGrow test the same field.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool StringDataIsLocked(ATL.CStringData* h)
{
    return *((int*)((long)h + 12)) < 0;
}
[return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool StringDataIsShared(ATL.CStringData* h)
{
    return *((int*)((long)h + 12)) > 1;
}
/// <summary>
/// Chooses one of two function pointers by OS family and stores it in the thunk slot.
/// </summary>
public static unsafe void RefreshCachedBindMode(void** ppThunk, void* pfnWin9x, void* pfnNT)
{
    // The low bit of cr records that cq has been computed, so GetVersion runs only on the first
    // call. cq holds whether the top bit of GetVersion's result is set, which marks the Windows 9x
    // family.
    if((cr & 1u) == 0u)
    {
            cr = cr | 1u;
        cq = ((Module.GetVersion() >> 31) & 1u) != 0u;
    }
    
    void* target;
    if(cq)
    {
            target = pfnWin9x;
    }
    else
    {
            target = pfnNT;
    }
    
    // The exchange writes the chosen pointer as a single 32-bit store, so a thread reading the
    // slot sees either the old target or the new one.
    Module.InterlockedExchange((int*)ppThunk, (int)target);
}
/// <summary>
/// Replaces the builder's contents with the null-terminated byte string and returns 0. A null
/// builder returns 4129 and leaves everything as it was.
/// </summary>
public static unsafe uint Chars2StringBuilder(sbyte* chars, System.Text.StringBuilder str)
{
    if(str == null)
    {
            return 4129u;
    }
    
    string text = new string(chars);
    // Clearing and then inserting at position 0 replaces the text in place, so the caller keeps
    // the same builder instance.
    str.Remove(0, str.Length);
    str.Insert(0, text);
    return 0u;
}
/// <summary>
/// Copies exactly len bytes from the managed array to raw memory and returns len. The managed read
/// throws if the array is shorter, but the raw write has no bound, so the destination must hold len
/// bytes. A len of 0 copies nothing and returns 0.
/// </summary>
public static unsafe uint Byte__gc2Bytes(byte[] bytes__gc, byte* bytes, uint len)
{
    uint index = 0u;
    if(index < len)
    {
            do
    {
        bytes[index] = bytes__gc[index];
        index = index + 1u;
    }
    while(index < len);
    
    }
    
    return index;
}
/// <summary>
/// Mirrors Byte__gc2Bytes: the raw source must hold len bytes, and the managed write throws once
/// index reaches the array length.
/// </summary>
public static unsafe uint Bytes2Byte__gc(byte* bytes, byte[] bytes__gc, uint len)
{
    uint index = 0u;
    if(index < len)
    {
            do
    {
        bytes__gc[index] = bytes[index];
        index = index + 1u;
    }
    while(index < len);
    
    }
    
    return index;
}
/// <summary>
/// Starts the allocation list empty by zeroing its head pointer.
/// </summary>
[SpecialName]
public static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.d* SafeAllocBufferManagerInit(ATL._ATL_SAFE_ALLOCA_IMPL.d* h)
{
    *((int*)h) = 0;
    return h;
}
/// <summary>
/// Each allocation reserves an 8-byte header in front of the caller's block. The header's first int
/// links to the previous head, and the head then points to the new node, which builds a
/// newest-first list. A 100-byte request mallocs 108 bytes and returns the node address plus 8.
/// </summary>
public static unsafe void* SafeAllocBufferManagerAllocate(ATL._ATL_SAFE_ALLOCA_IMPL.d* h, uint nRequestedSize)
{
    ATL._ATL_SAFE_ALLOCA_IMPL.d.CAtlSafeAllocBufferNode* node = (ATL._ATL_SAFE_ALLOCA_IMPL.d.CAtlSafeAllocBufferNode*)Module.malloc(nRequestedSize + 8u);
    // On failure the list head keeps its old value and null is returned, with no call to hk.
    if(node == null)
    {
            return null;
    }
    
    *((int*)node) = *((int*)h);
    *((int*)h) = (int)node;
    return (void*)((long)node + 8);
}
/// <summary>
/// Zeroes the data pointer, so StackAllocatorGetData returns null until an allocate call runs.
/// </summary>
[SpecialName]
public static unsafe ATL.i* StackAllocatorInit(ATL.i* h)
{
    *((int*)h) = 0;
    return h;
}
/// <summary>
/// Frees only when the data pointer is not the inline buffer at offset 4. After init with no
/// allocation the pointer is 0, so free receives null, which C free ignores.
/// </summary>
public static unsafe void StackAllocatorFree(ATL.i* h)
{
    if(*((int*)h) != ((long)h + 4))
    {
            StackAllocatorFreeHeap(h);
    }
}
public static unsafe sbyte* StackAllocatorGetData(ATL.i* h)
{
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Requests of up to 128 elements use the inline buffer at offset 4, and larger ones go to the
/// heap. A request of 100 returns the address h plus 4, while 200 allocates 200 bytes through
/// StackAllocatorAllocateHeap. The element count is passed on as a byte count.
/// </summary>
public static unsafe sbyte* StackAllocatorAllocate(ATL.i* h, uint nElements)
{
    if(nElements > 128u)
    {
            StackAllocatorAllocateHeap(h, nElements);
    }
    else
    {
            *((int*)h) = (int)((long)h + 4);
    }
    
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Clears the buffer pointer, the element count at offset 4 and the int at offset 8.
/// </summary>
[SpecialName]
public static unsafe ATL.aq* ShortArrayInit(ATL.aq* h)
{
    *((int*)h) = 0;
    *((int*)((long)h + 4)) = 0;
    *((int*)((long)h + 8)) = 0;
    return h;
}
/// <summary>
/// Frees the buffer if there is one and resets both counts, which leaves the same state as
/// ShortArrayInit.
/// </summary>
public static unsafe void ShortArrayTerm(ATL.aq* h)
{
    uint buffer = (uint)(*((int*)h));
    if(buffer != 0u)
    {
            Module.free((void*)buffer);
        *((int*)h) = 0;
    }
    
    *((int*)((long)h + 4)) = 0;
    *((int*)((long)h + 8)) = 0;
}
public static unsafe int ShortArrayGetLength(ATL.aq* h)
{
    return *((int*)((long)h + 4));
}
/// <summary>
/// Does the same work as ShortArrayTerm.
/// </summary>
public static unsafe void ShortArrayFreeBuffer(ATL.aq* h)
{
    uint buffer = (uint)(*((int*)h));
    if(buffer != 0u)
    {
            Module.free((void*)buffer);
        *((int*)h) = 0;
    }
    
    *((int*)((long)h + 4)) = 0;
    *((int*)((long)h + 8)) = 0;
}
/// <summary>
/// Elements are two bytes wide, so index 3 returns the buffer address plus 6. An index below 0, or
/// at or past the count at offset 4, raises structured exception 3221225612 with flags 1, which
/// marks it noncontinuable.
/// </summary>
public static unsafe ushort* ShortArrayGetAt(ATL.aq* h, int nIndex)
{
    if(nIndex >= 0 && nIndex < *((int*)((long)h + 4)))
    {
            return (ushort*)(nIndex * 2 + *((int*)h));
    }
    
    Module.RaiseException(3221225612u, 1u, 0u, null);
    return null;
}
/// <summary>
/// The data pointer equals the inline address h plus 4 when no heap buffer was used; only a pointer
/// other than that is freed.
/// </summary>
public static unsafe void ConversionBufferFree(ATL.ai* h)
{
    uint buffer = (uint)(*((int*)h));
    if((int)buffer == ((long)h + 4))
    {
            return;
    }
    
    Module.free((void*)buffer);
}
public static unsafe sbyte* ConversionBufferGetData(ATL.ai* h)
{
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Returns the character pointer held in the first int, which points 16 bytes past the string's
/// header.
/// </summary>
public static unsafe sbyte* StringToChars(ATL.az* h)
{
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Uses the same threshold as StackAllocatorAllocate, with the argument as a byte count: 128 bytes
/// or fewer stay inline, and 129 or more go to the heap.
/// </summary>
public static unsafe sbyte* StackAllocatorAllocateBytes(ATL.i* h, uint nBytes)
{
    if(nBytes > 128u)
    {
            StackAllocatorAllocateHeap(h, nBytes);
    }
    else
    {
            *((int*)h) = (int)((long)h + 4);
    }
    
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Frees the data pointer without any check; StackAllocatorFree makes the inline-buffer check
/// before calling it.
/// </summary>
public static unsafe void StackAllocatorFreeHeap(ATL.i* h)
{
    Module.free((void*)(*((int*)h)));
}
/// <summary>
/// Converts a UTF-16 string to multibyte text in the given code page. Null input stores a null data
/// pointer and converts nothing.
/// </summary>
public static unsafe void ConversionBufferInit(ATL.ai* h, ushort* psz, uint nCodePage)
{
    if(psz == null)
    {
            *((int*)h) = 0;
    }
    else
    {
            // The length counts the terminator, and the byte budget is twice the character count,
            // so "abc" gives 4 characters and 8 bytes. Strings of up to 63 characters fit in 128
            // bytes and skip malloc; 64 characters need 130 bytes and allocate.
            int length = Module.lstrlenW(psz) + 1;
        int size = length << 1;
        if(size > 128)
    {
            int buffer = (int)Module.malloc((uint)size);
        *((int*)h) = buffer;
        // A failed allocation leaves 0 in the data pointer and calls hk with the allocation
        // failure code.
        if(buffer == 0)
    {
            hk(-2147024882);
    }
    
    }
    
        // Passing a length that counts the terminator makes the output null-terminated. A zero
        // result means the conversion failed and is routed through AtlThrowLastWin32.
        if(Module.WideCharToMultiByte(nCodePage, 0u, psz, length, (sbyte*)(*((int*)h)), size, null, null) == 0)
    {
            AtlThrowLastWin32();
    }
    
    }
}
/// <summary>
/// Skips the 8-byte node header, matching the address SafeAllocBufferManagerAllocate hands out.
/// </summary>
public static unsafe void* SafeAllocBufferNodeGetData(ATL._ATL_SAFE_ALLOCA_IMPL.d.CAtlSafeAllocBufferNode* h)
{
    return (void*)((long)h + 8);
}
/// <summary>
/// On failure hk receives the allocation failure code before the null pointer is stored.
/// </summary>
public static unsafe void StackAllocatorAllocateHeap(ATL.i* h, uint nBytes)
{
    sbyte* buffer = (sbyte*)Module.malloc(nBytes);
    if(buffer == null)
    {
            hk(-2147024882);
    }
    
    *((int*)h) = (int)buffer;
}
/// <summary>
/// Steps back 16 bytes from the character pointer to the header; the helpers here read header
/// fields at offsets 4, 8 and 12.
/// </summary>
public static unsafe ATL.CStringData* StringGetData(ATL.az* h)
{
    return (ATL.CStringData*)(*((int*)h) - 16);
}
/// <summary>
/// Returns a writable pointer with room for nMinBufferLength characters, growing the buffer only
/// when needed.
/// </summary>
public static unsafe sbyte* StringPrepareWrite(ATL.az* h, int nMinBufferLength)
{
    ATL.CStringData* data = (ATL.CStringData*)(*((int*)h) - 16);
    // OR-ing the two differences gives a negative result if either one is negative. 1 minus the
    // count at offset 12 is negative when the string is shared, and the capacity at offset 8 minus
    // the request is negative when the buffer is too small. Count 1, capacity 10, request 20 gives
    // 0 OR -10, so it grows; count 2, capacity 50, request 20 gives -1 OR 30, also negative. A
    // locked count below 0 makes the first term positive, so only capacity decides.
    if((1 - *((int*)((long)data + 12)) | *((int*)((long)data + 8)) - nMinBufferLength) < 0)
    {
            StringPrepareWriteGrow(h, nMinBufferLength);
    }
    
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Stores the address 16 bytes past the header, the inverse of StringGetData.
/// </summary>
public static unsafe void StringAttach(ATL.az* h, ATL.CStringData* pData)
{
    *((int*)h) = (int)((long)pData + 16);
}
/// <summary>
/// Applies the same test as StringPrepareWrite, with the requested length as the bound.
/// </summary>
public static unsafe sbyte* StringPrepareWriteLength(ATL.az* h, int nLength)
{
    ATL.CStringData* data = (ATL.CStringData*)(*((int*)h) - 16);
    if((1 - *((int*)((long)data + 12)) | *((int*)((long)data + 8)) - nLength) < 0)
    {
            StringPrepareWriteGrow(h, nLength);
    }
    
    return (sbyte*)(*((int*)h));
}
/// <summary>
/// Raises the request to at least the current length at offset 4, so growing never asks for less
/// room than the existing contents.
/// </summary>
public static unsafe void StringPrepareWriteGrow(ATL.az* h, int nLength)
{
    int newLength;
    ATL.CStringData* data = (ATL.CStringData*)(*((int*)h) - 16);
    int dataLength = *((int*)((long)data + 4));
    if(dataLength > nLength)
    {
            nLength = dataLength;
    }
    
    // A shared string goes to ky with the adjusted length and returns without the growth
    // calculation below.
    if(*((int*)((long)data + 12)) > 1)
    {
            ky(h, nLength);
        return;
    }
    
    int allocLength = *((int*)((long)data + 8));
    // Grows only when capacity is short. Capacities above 1024 grow by 1024, smaller ones double,
    // and the result is raised to the request if it is still short. Capacity 100 with request 150
    // gives 200; 2000 with 2500 gives 3024; 10 with 50 doubles to 20 and then becomes 50.
    if(allocLength < nLength)
    {
            newLength = allocLength;
        if(newLength > 1024)
    {
            newLength = newLength + 1024;
    }
    else
    {
            newLength = newLength << 1;
    }
    
        if(newLength < nLength)
    {
            newLength = nLength;
    }
    
        // kz receives the computed size; when the capacity already covers the request, neither kz
        // nor ky is called.
        kz(h, newLength);
    }
}
/// <summary>
/// Passes hk the same code used after failed allocations elsewhere in this file.
/// </summary>
public static void AtlThrowOutOfMemory()
{
    hk(-2147024882);
}

}
