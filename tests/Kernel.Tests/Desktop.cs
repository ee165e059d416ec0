using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// The desktop of a Desk (480x640): 77x67 icons Home (20,50), OS Theme (20,210) and Recycle Bin
	// (20,290) from 48x48 pictures, New Folder (20,130) from the file manager's 32x32 folder, and
	// its menus.
	public static class Desktop
	{
		// Offsets of the menus' items from where they open.
		public const int NewIcon = 11, LockIcons = 30, BootSimpleOS = 49, About = 113;
		public const int Open = 11, Delete = 37, Rename = 56, Properties = 83;

		// The shell started with Welcome set, once its icons show.
		public static Desk Start(string welcome = "0", Action<Desk> prepare = null)
		{
			var desk = new Desk();
			File.WriteAllLines(desk.Device["bin/kernel.conf"], new[] { "Welcome=" + welcome, "Skin=default.64.conf" });
			prepare?.Invoke(desk);
			desk.Start();
			Assert.Equal(Icon(20, 50), Display.WaitFor(r => r == Icon(20, 50)));
			return desk;
		}

		public static Rectangle Icon(int x, int y) => new Rectangle(x, y, 77, 67);

		public static bool Shown(Rectangle r) => Display.Windows().Contains(r);

		// Pressed on one point and let go on another, quicker than a long press.
		public static void Drag(int x, int y, int toX, int toY)
		{
			X.Run("mousemove " + x + " " + y + " mousedown 1 mousemove " + (x + toX) / 2 + " " + (y + toY) / 2 + " mousemove " + toX + " " + toY + " mouseup 1");
		}

		// The message box in front (the only top-level window short of the screen), answered.
		public static bool Answer()
		{
			string screen = Display.Size.Width + "x" + Display.Size.Height, box = null;
			Device.WaitFor(() => (box = X.Run("search --maxdepth 1 --onlyvisible --name \"\"").Split('\n')
				.FirstOrDefault(w => !X.Run("getwindowgeometry " + w).Contains(screen))) != null, 20);
			if (box != null)
				X.Run("windowfocus --sync " + box + " key Return");
			return box != null && Device.WaitFor(() => !X.Run("search --maxdepth 1 --onlyvisible --name \"\"").Contains(box), 10);
		}

		public static string Ini(Desk desk, string file) => string.Join(";", File.ReadAllLines(desk.Device[file]));
	}
}
