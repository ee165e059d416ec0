/*
 * Declares a stdcall callback that takes a window handle, a message id and two pointer-sized
 * arguments and returns a pointer-sized result.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.InteropServices;

[Token(Token = "0x20000DB")]
[UnmanagedFunctionPointer(CallingConvention.StdCall)]
internal delegate IntPtr WindowMessageHandler(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
