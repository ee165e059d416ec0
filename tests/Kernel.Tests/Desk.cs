using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Boot.Tests;

namespace Kernel.Tests
{
	// A device as the boot leaves it (the default skin and the base system installed from their
	// packages, bin\kernel.conf as the bios writes it, the boot program at its root) with the shell
	// on an X server of its own of the device's size, "480x640" or "240x320", used through xdotool.
	public sealed class Desk : IDisposable
	{
		public readonly Device Device = new Device();
		private readonly OwnDisplay screen;
		private readonly Size tray;
		public Process Shell;

		public Desk(string size = "480x640")
		{
			screen = new OwnDisplay(size);
			tray = size == "480x640" ? new Size(480, 30) : new Size(240, 15);
			foreach (string file in Directory.GetFiles(Path.Combine(Device.Built, "bin")))
				File.Copy(file, Device["bin/" + Path.GetFileName(file)]);
			Device.Copy("SimpleOS.exe", "SimpleOS.exe");
			foreach (string package in new[] { "DefaultSkin.ipkg", "SimpleOS.ipkg" })
			{
				Device.Copy(package, "bin/" + package);
				Run("bin/" + package).WaitForExit(60000);
			}
			File.WriteAllLines(Device["bin/kernel.conf"], new[] { "Welcome=0", "Skin=default." + (size == "480x640" ? "64" : "32") + ".conf" });
		}

		// A program of the device under Mono, as the shell's CreateProcess starts one.
		public Process Run(string path)
		{
			var info = new ProcessStartInfo("mono", "\"" + Device[path] + "\"") { UseShellExecute = false };
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			info.EnvironmentVariables["LD_PRELOAD"] = Device["bin/libfopen.so"];
			return Process.Start(info);
		}

		// The shell, once its tray bar (the last of its bars) is shown.
		public void Start()
		{
			Shell = Run("bin/kernel.exe");
			Device.WaitFor(() => Shown(tray.Width, tray.Height));
		}

		// A program that shows a window titled by its file name, built by Mono's compiler into
		// Programs\; the device path of it.
		public string App(string name)
		{
			Build("Programs/" + name + ".exe", "class App { static void Main() { System.Windows.Forms.Application.Run(new System.Windows.Forms.Form { Text = System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location) }); } }");
			return Device["Programs/" + name + ".exe"].Replace('/', '\\');
		}

		// A program (.exe) or library of the device.
		public void Build(string path, string source)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Device[path]));
			File.WriteAllText(Device[path] + ".cs", source);
			Process.Start(new ProcessStartInfo("mcs", "-target:" + (path.EndsWith(".exe") ? "exe" : "library") + " -r:System.Windows.Forms.dll -r:System.Drawing.dll -out:\"" + Device[path] + "\" \"" + Device[path] + ".cs\"") { UseShellExecute = false }).WaitForExit();
		}

		// What the screen shows.
		public Bitmap Picture()
		{
			if (!File.Exists(Device["shot.exe"]))
				Build("shot.exe", "class Shot { static void Main() { var s = System.Windows.Forms.Screen.PrimaryScreen.Bounds; using (var b = new System.Drawing.Bitmap(s.Width, s.Height)) { using (var g = System.Drawing.Graphics.FromImage(b)) g.CopyFromScreen(0, 0, 0, 0, s.Size); b.Save(System.IO.Path.ChangeExtension(System.Reflection.Assembly.GetEntryAssembly().Location, \"png\")); } } }");
			Run("shot.exe").WaitForExit();
			using (var file = new Bitmap(Device["shot.png"]))
				return new Bitmap(file);
		}

		public string X(string args) => Boot.Tests.X.Run(args);

		// A tap, after a pause that keeps two taps from making a double click.
		public void Click(int x, int y) => X("sleep 0.6 mousemove " + x + " " + y + " click 1");

		// A stylus on the screen: pressed, moved a little, lifted.
		public void Touch(int x, int y) => X("sleep 0.6 mousemove " + x + " " + y + " mousedown 1 mousemove " + (x + 1) + " " + (y + 1) + " mouseup 1");

		// A mouse moved there unpressed.
		public void Hover(int x, int y) => X("mousemove " + x + " " + y + " mousemove " + (x + 1) + " " + (y + 1));

		// A shown window (controls included) of that size, or of that place and size.
		public bool Shown(int width, int height) => Display.Windows().Any(r => r.Size == new Size(width, height));

		public bool Shown(int x, int y, int width, int height) => Display.Windows().Contains(new Rectangle(x, y, width, height));

		// Where the window with that title is.
		public Point Place(string title)
		{
			string[] place = X("search --onlyvisible --name \"^" + title + "$\" getwindowgeometry").Split(new[] { "Position: ", ",", " (" }, StringSplitOptions.None);
			return new Point(int.Parse(place[1]), int.Parse(place[2]));
		}

		// The running programs of the device whose command lines name that path under its root.
		public List<Process> Running(string path)
		{
			var found = new List<Process>();
			foreach (string dir in Directory.GetDirectories("/proc"))
				try
				{
					if (File.ReadAllText(dir + "/cmdline").Contains(Device[path]))
						found.Add(Process.GetProcessById(int.Parse(Path.GetFileName(dir))));
				}
				catch (Exception) { }
			return found;
		}

		// Ends every program of the device, then its X server.
		public void Dispose()
		{
			foreach (Process program in Running(""))
				try { program.Kill(); } catch (InvalidOperationException) { }
			screen.Dispose();
			Device.Dispose();
		}
	}
}
