/*
 * COM interop declarations for connection points, each bound to its IID by GuidAttribute and
 * called through IUnknown-based vtables. Methods marked PreserveSig return the raw HRESULT as int,
 * and the others turn a failing HRESULT into an exception. In Next, SizeParamIndex = 0 ties the
 * marshaled array's length to celt, and pceltFetched is a raw IntPtr that the caller sets.
 */
namespace System.Runtime.InteropServices.ComTypes {
    using System;
    using System.Security;

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("B196B284-BAB4-101A-B69C-00AA00341D07")]
    [ComVisible(true)]
    public interface IConnectionPointContainer
    {
        void EnumConnectionPoints([System.Runtime.InteropServices.Out] out IEnumConnectionPoints ppEnum);
        void FindConnectionPoint([System.Runtime.InteropServices.In] ref Guid riid, [System.Runtime.InteropServices.Out] out IConnectionPoint ppCP);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("B196B285-BAB4-101A-B69C-00AA00341D07")]
    [ComVisible(true)]
    public interface IEnumConnectionPoints
    {
        [PreserveSig]
        int Next(int celt, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] IConnectionPoint[] rgelt, System.IntPtr pceltFetched);
        [PreserveSig]
        int Skip(int celt);
        void Reset();
        void Clone([System.Runtime.InteropServices.Out] out IEnumConnectionPoints ppenum);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("B196B287-BAB4-101A-B69C-00AA00341D07")]
    public interface IEnumConnections
    {
        [PreserveSig]
        int Next(int celt, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] CONNECTDATA[] rgelt, System.IntPtr pceltFetched);
        [PreserveSig]
        int Skip(int celt);
        void Reset();
        void Clone([System.Runtime.InteropServices.Out] out IEnumConnections ppenum);
    }

    /// <summary>
    /// Sequential layout matches the native struct's field order: an interface pointer followed by
    /// the int cookie.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    [ComVisible(false)]
    public struct CONNECTDATA
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public Object pUnk;
        public int dwCookie;
    }
}
