/*
 * Declares a COM-imported slice of the workbook interface for saving copies, tracking the saved
 * flag and reaching sheet collections.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), 
     TypeIdentifier]
    public interface _Workbook
    {
        /// <summary>
        /// LCIDConversion(1) inserts the locale ID after Filename, which is marshaled as a VARIANT.
        /// </summary>
        [LCIDConversion(1), DispId(0xaf)]
        void SaveCopyAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename);

        // Properties
        bool Saved { [DispId(0x12a), LCIDConversion(0)] get; [DispId(0x12a), LCIDConversion(0)] [param: In] set; }
        Sheets Sheets { [DispId(0x1e5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Sheets Worksheets { [DispId(0x1ee)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
