/*
 * Declares an internal delegate type that takes no arguments and returns nothing.
 */
namespace System.Threading
{
    internal delegate void NativeTimerCallback();
}
