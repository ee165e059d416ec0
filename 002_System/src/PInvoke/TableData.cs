/*
 * Two native lookups: one returns a raw byte pointer to a named resource in the given assembly,
 * and the other returns a string chosen by index.
 */
namespace System.PInvoke {
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Runtime.Remoting;
using System.Runtime.Versioning;


    internal static class TableData {
    
        [DllImport("mscoree.dll", EntryPoint = "#181")]
        public static extern unsafe byte* GetGlobalizationResourceData(Assembly thisAssembly, string resourceName);
        
        [DllImport("mscoree.dll", EntryPoint = "#1")]
        public static extern String GetNetCFNativeStrings(int index);
    }
}
