/*
 * Font only; Excel's Characters also offers Text, Delete.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020878-0000-0000-C000-000000000046")]
    public interface Characters
    {
        [DispId(146)]
        Font Font
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(146)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
