using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
    /// <summary>
    /// Members of the device's framework that this part calls and the desktop framework lacks. The
    /// native side keeps fonts, images and icons as handles it hands back.
    /// </summary>
    internal static class DeviceFramework
    {
        static Type s_typeControl;
        static readonly ArrayList s_rgfont = new ArrayList();

        static IntPtr _WeakHandle(object obj)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(obj, GCHandleType.Weak));
        }

        extension(AppDomain)
        {
            /// <summary>
            /// The runtime the application runs on; major version 1 asks for the old behaviour.
            /// </summary>
            internal static Version CompatVersion => Environment.Version;
        }

        extension(Component)
        {
            internal static Type _ControlType { get => s_typeControl; set => s_typeControl = value; }
        }

        extension(Font font)
        {
            /// <summary>
            /// Equal fonts share one handle, kept for the life of the process.
            /// </summary>
            internal IntPtr m_htx
            {
                get
                {
                    lock (s_rgfont)
                    {
                        int i = s_rgfont.IndexOf(font);
                        return (IntPtr)((i < 0 ? s_rgfont.Add(font) : i) + 1);
                    }
                }
            }

            /// <summary>
            /// Handle 0, a window that was given no font, reads as the default font.
            /// </summary>
            internal static Font FromHtx(IntPtr htx)
            {
                lock (s_rgfont)
                    return htx == IntPtr.Zero ? SystemFonts.DefaultFont : (Font)s_rgfont[(int)htx - 1];
            }
        }

        extension(Icon icon)
        {
            internal IntPtr m_hicn => _WeakHandle(icon);
        }

        extension(Image image)
        {
            internal IntPtr m_how => _WeakHandle(image);
        }
    }
}
