using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.IO;
using System.Linq;
using Boot.Tests;
using Microsoft.CSharp;
using Xunit;

namespace Kernel.Tests
{
	// The shell on a device where the skin (004) and the base system (008) are installed as the boot
	// installs them: 77x67 desktop icons Home (20,50), New Folder (20,130), OS Theme (20,210) and
	// Recycle Bin (20,290), 48x48 pictures in the skin's ico\.
	public static class Desk
	{
		// Offsets of the menus' items from where they open.
		public const int NewIcon = 11, LockIcons = 30, BootSimpleOS = 49, About = 113;
		public const int Open = 11, Delete = 37, Rename = 56, Properties = 83;

		public static Shell Start(string welcome = "0", Action<Device> prepare = null)
		{
			var shell = new Shell(welcome);
			foreach (string package in new[] { "DefaultSkin", "SimpleOS" })
			{
				shell.Device.Copy(package + ".ipkg", "bin/" + package + ".ipkg");
				shell.Device.Run("bin/" + package + ".ipkg");
			}
			prepare?.Invoke(shell.Device);
			shell.Start();
			Assert.Equal(Icon(20, 50), Display.WaitFor(r => r == Icon(20, 50)));
			return shell;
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

		// A program or library of the device, built from C# (Mono's compiler).
		public static void Build(string path, string source)
		{
			var options = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll" }, path) { GenerateExecutable = path.EndsWith(".exe") };
			Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(options, source).Errors.HasErrors);
		}

		public static string Ini(Device device, string file) => string.Join(";", File.ReadAllLines(device[file]));
	}
}
