/*
 * Indexer only; Excel's Borders also has Count and LineStyle.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020855-0000-0000-C000-000000000046")]
    public interface Borders : IEnumerable
    {
        [DispId(170)]
        Border this[[In] XlBordersIndex Index]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(170)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
