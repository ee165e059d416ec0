// Stand-in for the device's TaskManager.dll: the top-level windows of the running programs on this
// X display (through libX11), and activating and closing them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TaskManager
{
	public class Window
	{
		public IntPtr Handle;
		private readonly string title;

		public Window(IntPtr handle, string title)
		{
			Handle = handle;
			this.title = title;
		}

		public override string ToString() => title;
	}

	public static class WindowHelper
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct XWindowAttributes
		{
			public int x, y, width, height, border_width, depth;
			public IntPtr visual, root;
			public int c_class, bit_gravity, win_gravity, backing_store;
			public IntPtr backing_planes, backing_pixel;
			public int save_under;
			public IntPtr colormap;
			public int map_installed, map_state;
			public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
			public int override_redirect;
			public IntPtr screen;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct XClientMessageEvent
		{
			public int type;
			public IntPtr serial;
			public int send_event;
			public IntPtr display, window, message_type;
			public int format;
			public IntPtr l0, l1, l2, l3, l4;
		}

		private const string X11 = "libX11.so.6";
		[DllImport(X11)] private static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport(X11)] private static extern int XCloseDisplay(IntPtr display);
		[DllImport(X11)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
		[DllImport(X11)] private static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
		[DllImport(X11)] private static extern int XGetWindowAttributes(IntPtr display, IntPtr w, out XWindowAttributes attributes);
		[DllImport(X11)] private static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
		[DllImport(X11)] private static extern int XFree(IntPtr data);
		[DllImport(X11)] private static extern int XRaiseWindow(IntPtr display, IntPtr w);
		[DllImport(X11)] private static extern int XSetInputFocus(IntPtr display, IntPtr w, int revert, IntPtr time);
		[DllImport(X11)] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
		[DllImport(X11)] private static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, ref XClientMessageEvent e);
		[DllImport(X11)] private static extern int XFlush(IntPtr display);

		// The shown, titled top-level windows, bottom first.
		public static Window[] EnumerateTopWindows()
		{
			var list = new List<Window>();
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			if (display == IntPtr.Zero)
				return list.ToArray();
			try
			{
				if (XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count) == 0)
					return list.ToArray();
				for (int i = 0; i < count; i++)
				{
					IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
					if (XGetWindowAttributes(display, w, out XWindowAttributes a) == 0 || a.map_state != 2 || a.override_redirect != 0)
						continue;
					if (XFetchName(display, w, out IntPtr name) == 0 || name == IntPtr.Zero)
						continue;
					string title = Marshal.PtrToStringAnsi(name);
					XFree(name);
					if (title != "")
						list.Add(new Window(w, title));
				}
				if (children != IntPtr.Zero)
					XFree(children);
			}
			finally
			{
				XCloseDisplay(display);
			}
			return list.ToArray();
		}

		public static void ActivateWindow(IntPtr handle)
		{
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			if (display == IntPtr.Zero)
				return;
			XRaiseWindow(display, handle);
			XSetInputFocus(display, handle, 1, IntPtr.Zero);
			XCloseDisplay(display);
		}

		// Asks the window's program to close it, as a window manager's close button does.
		public static void CloseWindow(IntPtr handle)
		{
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			if (display == IntPtr.Zero)
				return;
			var e = new XClientMessageEvent
			{
				type = 33, // ClientMessage
				window = handle,
				message_type = XInternAtom(display, "WM_PROTOCOLS", false),
				format = 32,
				l0 = XInternAtom(display, "WM_DELETE_WINDOW", false),
			};
			XSendEvent(display, handle, false, IntPtr.Zero, ref e);
			XFlush(display);
			XCloseDisplay(display);
		}

		// Closes every other program's windows: those not of this process.
		public static void CloseApps()
		{
			var own = new HashSet<string>();
			foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
				own.Add(form.Text);
			foreach (Window w in EnumerateTopWindows())
				if (!own.Contains(w.ToString()))
					CloseWindow(w.Handle);
		}
	}
}
