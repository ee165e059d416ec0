/*
 * Internal pointer-taking callback, with the same shape as the other native delegates.
 */
using System;

internal delegate void ListenerCallback(IntPtr pointer);
