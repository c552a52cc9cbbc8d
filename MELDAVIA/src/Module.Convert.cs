// The other part of the partial class Module: the conversions gcMPI calls and the ATL helpers Module.cs reaches.
using System;
using System.Runtime.InteropServices;

internal partial class Module
{
/// <summary>
/// Set once the OS family has been checked (bit 0); see RefreshCachedBindMode.
/// </summary>
public static uint cr;
/// <summary>
/// True on the Windows 9x family; computed on the first RefreshCachedBindMode call.
/// </summary>
public static bool cq;
/// <summary>
/// Writes the string as zero-terminated ANSI text into a buffer of len bytes. Characters that do
/// not fit are cut, the terminator always fits. Returns the number of bytes written before it.
/// </summary>
public static unsafe uint String2szChars(string str, sbyte* chars, uint len)
{
    if(len == 0u)
    {
        return 0u;
    }
    byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
    uint count = Math.Min((uint)bytes.Length, len - 1u);
    for(uint index = 0u; index < count; index++)
    {
        chars[index] = (sbyte)bytes[index];
    }
    chars[count] = 0;
    return count;
}
/// <summary>
/// Reads hex text (two digits a byte, as Bytes2szHexStr writes it) into at most len bytes and
/// returns the number of bytes written. A digit left over at the end is ignored.
/// </summary>
public static unsafe uint String2Bytes(string str, byte* bytes, uint len)
{
    uint count = Math.Min((uint)str.Length / 2u, len);
    for(uint index = 0u; index < count; index++)
    {
        bytes[index] = Convert.ToByte(str.Substring((int)index * 2, 2), 16);
    }
    return count;
}
/// <summary>
/// Writes len bytes as zero-terminated upper-case hex text (two digits a byte) into a buffer of
/// strLen bytes; bytes that do not fit are left out. Returns the number of digits written.
/// </summary>
public static unsafe uint Bytes2szHexStr(byte* bytes, uint len, sbyte* str, uint strLen)
{
    if(strLen == 0u)
    {
        return 0u;
    }
    uint count = Math.Min(len, (strLen - 1u) / 2u);
    for(uint index = 0u; index < count; index++)
    {
        string hex = bytes[index].ToString("X2");
        str[index * 2u] = (sbyte)hex[0];
        str[index * 2u + 1u] = (sbyte)hex[1];
    }
    str[count * 2u] = 0;
    return count * 2u;
}
/// <summary>
/// AtlThrow: raises the HRESULT as an exception.
/// </summary>
public static void hk(int hr)
{
    throw new COMException(null, hr);
}
/// <summary>
/// Gives the string its own buffer for at least nLength characters, copied from the shared one,
/// whose reference count is released.
/// </summary>
public static unsafe void ky(ATL.az* h, int nLength)
{
    ATL.CStringData* oldData = StringGetData(h);
    ATL.CStringData* newData = StringDataAllocate(oldData, nLength);
    Module.InterlockedDecrement((int*)((long)oldData + 12));
    StringAttach(h, newData);
}
/// <summary>
/// Moves the string, which is not shared, into a buffer of nLength characters and frees the old one.
/// </summary>
public static unsafe void kz(ATL.az* h, int nLength)
{
    ATL.CStringData* oldData = StringGetData(h);
    ATL.CStringData* newData = StringDataAllocate(oldData, nLength);
    Module.free((void*)oldData);
    StringAttach(h, newData);
}
/// <summary>
/// Allocates a header with room for nLength characters and a terminator, and copies the manager,
/// length and characters of data into it; the new buffer has a reference count of 1.
/// </summary>
private static unsafe ATL.CStringData* StringDataAllocate(ATL.CStringData* data, int nLength)
{
    int length = *((int*)((long)data + 4));
    ATL.CStringData* newData = (ATL.CStringData*)Module.malloc((uint)(nLength + 17));
    if(newData == null)
    {
        hk(-2147024882);
    }
    *((int*)newData) = *((int*)data);
    *((int*)((long)newData + 4)) = length;
    *((int*)((long)newData + 8)) = nLength;
    *((int*)((long)newData + 12)) = 1;
    for(int index = 0; index <= length; index++)
    {
        ((sbyte*)((long)newData + 16))[index] = ((sbyte*)((long)data + 16))[index];
    }
    return newData;
}
}
