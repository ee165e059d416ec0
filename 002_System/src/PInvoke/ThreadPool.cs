/*
 * Native thread-pool limits: the setter reports success as a bool, and the getter returns both
 * current maximums through out parameters.
 */
namespace System.PInvoke {
using System.Security;
using System.Configuration.Assemblies;
using System.Threading;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;

internal static class ThreadPool
{
    [DllImportAttribute("mscoree.dll", EntryPoint="#289")]
    public static extern bool SetMaxThreads(int workerThreads, int completionPortThreads);
    
    [DllImportAttribute("mscoree.dll", EntryPoint="#290")]
    public static extern void GetMaxThreads(out int workerThreads, out int completionPortThreads);
}
}
