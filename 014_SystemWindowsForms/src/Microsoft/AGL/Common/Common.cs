//+-------------------------------------------------------------------------
//
//  File:       COMMON.CS
//
//  Contents:   Result codes, BOOL and the plain structs shared with the native layer, and the
//              helpers that turn them into CLR values
//
//--------------------------------------------------------------------------

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.AGL.Common
{
    /// <summary>
    /// Result of every native call and of every WnProc. Zero and positive values are success;
    /// failures have the top bit set, so they are negative. The part names each code several ways.
    /// </summary>
    internal enum PAL_ERROR
    {
        // Done; the native side goes on with its default handling.
        NO_ERROR = 0, NOERROR = 0, NoError = 0, Ok = 0, PAL_ERROR_OK = 0, PAL_ERR_NO_ERROR = 0,
        PAL_NO_ERROR = 0, ERROR_SUCCESS = 0, AGL_ERROR_SUCCESS = 0,

        // Handled here; the native side does no default handling.
        ERROR_SUCCESS_NO_PROCESS = 0x1001, ERROR_PROCESSED = 0x1001, AGL_ERROR_PROCESSED = 0x1001,
        arProcessed = 0x1001, DoNotChainEventProc = 0x1001, PAL_Error_NoDefaultProcessing = 0x1001,
        ERROR_WNDPROC_CANCEL = 0x1001, PAL_ERROR_REQUESTIGNORED = 0x1001, PAL_NO_ERROR_BUT_REENTER = 0x1001,

        // Not yet handled by a derived WnProc; never reaches the native side.
        PAL_ERR_DEFAULT_HANDLING = 1, arNoProc = 1,

        // The call was made on a thread other than the window's.
        ERROR_CANNOT_CALL_FROM_THIS_THREAD = unchecked((int)0x80002000), ERROR_INVALID_THREAD = unchecked((int)0x80002000),
        arWrongThread = unchecked((int)0x80002000), PAL_BAD_THREADING = unchecked((int)0x80002000),
        PAL_ERR_INVOKE_REQUIRED = unchecked((int)0x80002000), PAL_E_INVOKE_MARSHALING_REQD = unchecked((int)0x80002000),
        CannotMakeOutsideRequest = unchecked((int)0x80002000), PAL_Disconnected = unchecked((int)0x80002000),
        AGL_ERROR_NOT_SUPPORTED = unchecked((int)0x80002000),

        ERROR_INVALID_HANDLE = unchecked((int)0x80000003), PAL_ERROR_CORRUPT_WINDOWPOINTER = unchecked((int)0x80000003),
        ERROR_INVALID_PARAMETER = unchecked((int)0x80000006),
        ERROR_FILE_NOT_FOUND = unchecked((int)0x80001000),
    }

    internal enum BOOL
    {
        FALSE = 0, False = 0,
        TRUE = 1, True = 1,
    }

    /// <summary>
    /// A colour as the native side keeps it: a known colour by its number, or else an ARGB value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CLR
    {
        internal BOOL m_fKnown;
        internal int m_value;

        internal CLR(bool fKnown, int value)
        {
            m_fKnown = MISC.BoolFromF(fKnown);
            m_value = value;
        }

        internal Color ToColor()
        {
            return m_fKnown == BOOL.TRUE ? Color.FromKnownColor((KnownColor)m_value) : Color.FromArgb(m_value);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct PT
    {
        internal int m_x;
        internal int m_y;

        internal PT(Point pt)
        {
            m_x = pt.X;
            m_y = pt.Y;
        }

        internal static Point PointFromPt(PT pt)
        {
            return new Point(pt.m_x, pt.m_y);
        }
    }

    /// <summary>
    /// Edges, right and bottom exclusive.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RC
    {
        internal int m_left;
        internal int m_top;
        internal int m_right;
        internal int m_bottom;

        internal int Width { get { return m_right - m_left; } }
        internal int Height { get { return m_bottom - m_top; } }

        internal static RC FromXYWH(int x, int y, int cx, int cy)
        {
            RC rc;
            rc.m_left = x;
            rc.m_top = y;
            rc.m_right = x + cx;
            rc.m_bottom = y + cy;
            return rc;
        }

        internal static RC FromRect(Rectangle rect)
        {
            return FromXYWH(rect.X, rect.Y, rect.Width, rect.Height);
        }

        internal static Rectangle RectangleFromRc(RC rc)
        {
            return new Rectangle(rc.m_left, rc.m_top, rc.Width, rc.Height);
        }
    }

    internal static class MISC
    {
        /// <summary>
        /// Success codes pass; a failure becomes the exception the framework gives for it.
        /// </summary>
        internal static void HandleAr(PAL_ERROR ar)
        {
            if (ar >= PAL_ERROR.NO_ERROR)
                return;
            switch (ar)
            {
                case PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD:
                    throw new NotSupportedException();
                case PAL_ERROR.ERROR_INVALID_PARAMETER:
                    throw new ArgumentException();
                default:
                    throw new Win32Exception((int)ar);
            }
        }

        internal static BOOL BoolFromF(bool f)
        {
            return f ? BOOL.TRUE : BOOL.FALSE;
        }

        internal static bool FFromBool(BOOL f)
        {
            return f != BOOL.FALSE;
        }

        internal static MemoryStream CreateMemoryStream(Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms;
        }
    }

    internal delegate object MethodCallerHandler(Type type, object obj, string method, BindingFlags flags, object[] args);
    internal delegate object MethodCallerHandler2(Type type, object obj, string method, Type[] types, object[] args);

    /// <summary>
    /// Runs a member by name; Invoke uses it to replay a call on the control's own thread. Out
    /// arguments come back in args.
    /// </summary>
    internal static class MethodCaller
    {
        internal static object Call(Type type, object obj, string method, BindingFlags flags, object[] args)
        {
            return type.GetMethod(method, flags).Invoke(obj, args);
        }

        internal static object Call2(Type type, object obj, string method, Type[] types, object[] args)
        {
            return type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, types, null).Invoke(obj, args);
        }
    }
}

// Named by using directives only.
namespace Microsoft.AGL.Base { }
namespace Microsoft.AGL.DevTest.EventLog { }
namespace System.Windows.Forms.Design { }
