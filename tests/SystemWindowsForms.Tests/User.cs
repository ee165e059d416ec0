using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The stand-in keeps one set of windows and one focus for the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemWindowsForms.Tests
{
    // What a user does on the device, queued through the stand-in for the form's loop.
    public static class User
    {
        public const int WM_CLOSE = 0x10, WM_KEYDOWN = 0x100, WM_KEYCHAR = 0x102, WM_MOUSEMOVE = 0x200,
            WM_LMOUSEDOWN = 0x201, WM_LMOUSEUP = 0x202, WM_BUTTON_NOTIFYCLICKED = 0x8000,
            WM_LIST_NOTIFYSELCHANGED = 0x8002, WM_MENU_NOTIFYCLICKED = 0x8007, WM_MENU_NOTIFYPOPUP = 0x8008,
            WM_TREEVIEW_SELCHANGED = 0x8200, WM_TREEVIEW_CHECKCHANGED = 0x8201, WM_TREEVIEW_ITEMEXPANDING = 0x8202;

        [DllImport("AGL", EntryPoint = "AGL_Input")]
        static extern int Input(IntPtr hwn, int wm, int wParam, int lParam);

        public static void Do(Control control, int wm, int wParam = 0, int lParam = 0)
        {
            Assert.Equal(0, Input(control.Handle, wm, wParam, lParam));
        }

        // A menu entry, as the user picks it in a menu shown on the control.
        public static void Pick(Control control, int wm, Menu entry)
        {
            var hmnu = (IntPtr)typeof(Menu).GetField("m_hmnu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entry);
            Do(control, wm, (int)hmnu);
        }

        public static void Type(Control control, string text)
        {
            foreach (char c in text)
                Do(control, WM_KEYCHAR, c);
        }

        public static List<T> All<T>(IEnumerable items)
        {
            var all = new List<T>();
            foreach (T item in items)
                all.Add(item);
            return all;
        }

        // Runs the form's loop until the user's last action closes it.
        public static void CloseAndRun(Form form)
        {
            Do(form, WM_CLOSE);
            Application.Run(form);
        }
    }
}
