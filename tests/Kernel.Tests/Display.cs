using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Boot.Tests;

namespace Kernel.Tests
{
	// An X server of the tests' own, 1280x1024 or of the size given, so that no other test's
	// program takes their clicks.
	public sealed class OwnDisplay : IDisposable
	{
		private readonly Process server;
		private readonly string previous = Environment.GetEnvironmentVariable("DISPLAY");

		public OwnDisplay() : this("1280x1024")
		{
		}

		internal OwnDisplay(string size)
		{
			server = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 " + size + "x24") { UseShellExecute = false, RedirectStandardOutput = true });
			Environment.SetEnvironmentVariable("DISPLAY", ":" + server.StandardOutput.ReadLine());
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("DISPLAY", previous);
			Process.Start("kill", server.Id.ToString()).WaitForExit();
			server.WaitForExit();
		}
	}

	// The shown windows of the test display where they stand on the screen (xdotool's own
	// positions of child windows are off by their offset in the parent), and the stylus.
	public static class Display
	{
		private const string X11 = "libX11.so.6";
		[DllImport(X11)] private static extern IntPtr XOpenDisplay(string name);
		[DllImport(X11)] private static extern int XCloseDisplay(IntPtr display);
		[DllImport(X11)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
		[DllImport(X11)] private static extern int XGetGeometry(IntPtr display, IntPtr w, out IntPtr root, out int x, out int y, out uint width, out uint height, out uint border, out uint depth);
		[DllImport(X11)] private static extern IntPtr XSetErrorHandler(ErrorHandler handler);
		private delegate int ErrorHandler(IntPtr display, IntPtr error);
		// A window gone since xdotool listed it is left out, where Xlib would end the process.
		private static readonly ErrorHandler ignore = (display, error) => 0;
		[DllImport(X11)] private static extern bool XTranslateCoordinates(IntPtr display, IntPtr from, IntPtr to, int x, int y, out int toX, out int toY, out IntPtr child);

		public static Size Size
		{
			get
			{
				string[] size = X.Run("getdisplaygeometry").Split(' ');
				return new Size(int.Parse(size[0]), int.Parse(size[1]));
			}
		}

		public static List<Rectangle> Windows()
		{
			var list = new List<Rectangle>();
			IntPtr display = XOpenDisplay(Environment.GetEnvironmentVariable("DISPLAY"));
			// A display that refuses the connection shows nothing yet; Xlib would crash the tests on it.
			if (display == IntPtr.Zero)
				return list;
			IntPtr root = XDefaultRootWindow(display);
			XSetErrorHandler(ignore);
			foreach (string id in X.Run("search --onlyvisible --name \"\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var w = new IntPtr(long.Parse(id));
				if (XGetGeometry(display, w, out _, out _, out _, out uint width, out uint height, out _, out _) != 0
					&& XTranslateCoordinates(display, w, root, 0, 0, out int x, out int y, out _))
					list.Add(new Rectangle(x, y, (int)width, (int)height));
			}
			XCloseDisplay(display);
			return list.Distinct().ToList();
		}

		// The first shown window that matches, once one does.
		public static Rectangle WaitFor(Func<Rectangle, bool> match)
		{
			Rectangle found = Rectangle.Empty;
			Device.WaitFor(() => (found = Windows().FirstOrDefault(match)) != Rectangle.Empty);
			return found;
		}

		public static void DoubleClick(Rectangle r)
		{
			X.Run("mousemove " + (r.X + r.Width / 2) + " " + (r.Y + r.Height / 2) + " click --repeat 2 --delay 80 1");
		}

		public static void Click(int x, int y)
		{
			X.Run("mousemove " + x + " " + y + " click 1");
		}

		// Held until the menu opens where it is pressed, then the menu's item that far down is picked.
		public static void Menu(int x, int y, int item)
		{
			X.Run("mousemove " + x + " " + y + " mousedown 1");
			Device.WaitFor(() => Windows().Any(r => r.Location == new Point(x, y)), 10);
			X.Run("mouseup 1");
			Thread.Sleep(300);
			Click(x + 30, y + item);
		}
	}
}
