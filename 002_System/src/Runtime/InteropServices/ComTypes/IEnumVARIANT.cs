/*
 * Declares the COM IEnumVARIANT interface by its IID. Next, Skip and Reset hand back raw HRESULT
 * codes because of PreserveSig. Clone has no PreserveSig, so its failures surface as exceptions.
 * Next marshals rgVar with celt as its element count.
 */
using System.Runtime.CompilerServices;

namespace System.Runtime.InteropServices.ComTypes
{
    [ComImport]
    [Guid("00020404-0000-0000-C000-000000000046")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumVARIANT
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Next(int celt, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] object[] rgVar,IntPtr pceltFetched);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Skip(int celt);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Reset();

        IEnumVARIANT Clone();
    }
}
