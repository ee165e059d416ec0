/*
 * Builds a device folder in the constructor: the built bin files, a kernel.conf, the 64 skin's
 * conf and two Desktop icons from the payload. Start then runs kernel.exe from that folder, and
 * Dispose stops that process before disposing the Device, so Start must follow construction and
 * any extra files must be added before it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Boot.Tests;

namespace Kernel.Tests
{
	// A device folder with the shell, bin\kernel.conf, the "64" skin conf and Desktop icons from
	// the installers' payload, and blank images for every picture the desktop loads.
	public sealed class Shell : IDisposable
	{
		public readonly Device Device = new Device();
		/// <summary>
		/// The folder two levels above Device.Built, which holds the installers' NNN_ipkg payload
		/// folders.
		/// </summary>
		private static readonly string Payload = Path.GetFullPath(Path.Combine(Device.Built, "..", ".."));
		public Process Process;

		public Shell(string welcome = "0")
		{
			foreach (string file in Directory.GetFiles(Path.Combine(Device.Built, "bin")))
				File.Copy(file, Device["bin/" + Path.GetFileName(file)]);
			// Skin names the conf copied just below, so the two names must match.
			File.WriteAllLines(Device["bin/kernel.conf"], new[] { "Welcome=" + welcome, "Skin=default.64.conf" });
			string art = Device["Art/default.64/"];
			Directory.CreateDirectory(art);
			File.Copy(Path.Combine(Payload, "004_ipkg/payload/64/default.64.conf"), Device["Art/default.64.conf"]);
			// Each stt, frm or desktop line names an image after its '='; "stt13=bg\1.jpg" becomes
			// Art/default.64/bg/1.jpg, with backslashes turned into slashes.
			foreach (string line in File.ReadAllLines(Device["Art/default.64.conf"]).Where(l => l.StartsWith("stt") || l.StartsWith("frm") || l.StartsWith("desktop")))
				Blank(art + line.Substring(line.IndexOf('=') + 1).Replace('\\', '/'), 24, 24);
			foreach (string name in new[] { "13.gif", "12.gif", "2.gif", "10.png", "10.1.png", "10.2.png", "10.3.png", "10.4.png" })
				Blank(art + "app/3/" + name, 24, 24);
			Directory.CreateDirectory(Device["bin/Home"]);
			Directory.CreateDirectory(Device["Desktop"]);
			foreach (string icon in new[] { "Home.ico", "OS Theme.ico" })
			{
				File.Copy(Path.Combine(Payload, "008_ipkg/payload/64", icon), Device["Desktop/" + icon]);
				// The icon file's first line is read as "Icon=N"; Substring(5) leaves N, so
				// "Icon=8" makes a 40x40 ico/8.gif.
				Blank(art + "ico/" + File.ReadAllLines(Device["Desktop/" + icon])[0].Substring(5) + ".gif", 40, 40);
			}
		}

		public static void Image(string path, int width, int height) => Blank(path, width, height);

		private static void Blank(string path, int width, int height)
		{
			// Creating the parent folders first lets Image write a picture at any path under the
			// device.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var image = new Bitmap(width, height))
				image.Save(path);
		}

		// The README's start command: the shell under Mono, with the path shim for its images.
		public void Start()
		{
			var info = new ProcessStartInfo("mono", "\"" + Device["bin/kernel.exe"] + "\"") { UseShellExecute = false };
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			info.EnvironmentVariables["LD_PRELOAD"] = Device["bin/libfopen.so"];
			Process = Process.Start(info);
		}

		public void Dispose()
		{
			// Process stays null if Start was never called; WaitForExit then holds Dispose until
			// the shell is gone, before its folder is disposed.
			if (Process != null && !Process.HasExited)
				Process.Kill();
			Process?.WaitForExit();
			Device.Dispose();
		}
	}
}
