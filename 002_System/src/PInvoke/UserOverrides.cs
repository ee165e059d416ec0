/*
 * Native locale queries. The CallGetLocaleInfo here returns a String, unlike the int-returning one
 * in NSLIntl. The DTFI values are filled through a ref struct, and the NFI values are written into
 * the given NumberFormatInfo.
 */
namespace System.PInvoke {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters;
using System.Globalization;
using System.Runtime.Versioning;
    internal static class UserOverrides {
    

        [DllImport("mscoree.dll", EntryPoint = "#182")]
        public static extern String CallGetLocaleInfo(int lcid, int lcType, out int pOutputInt32, char[] pOutputStr, int bufferSize, bool returnNumber, out int result);
        
        
        [DllImport("mscoree.dll", EntryPoint="#183")]   
        public static extern bool GetDTFIUserValues(int lcid, ref DTFIUserOverrideValues pValue);
        [DllImport("mscoree.dll", EntryPoint="#184")]   
        public static extern bool GetNFIUserValues(int lcid, NumberFormatInfo nfi);
    }
}
