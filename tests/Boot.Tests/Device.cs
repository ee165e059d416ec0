using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Boot.Tests
{
	// A fresh copy of the device folder (artifacts/device) and the programs run on it under Mono.
	public sealed class Device : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));

		public static string Built
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!Directory.Exists(Path.Combine(dir, "device")))
					dir = Path.GetDirectoryName(dir);
				return Path.Combine(dir, "device");
			}
		}

		// A file of the checkout, such as a package's payload.
		public static string Source(string path)
		{
			string dir = Built;
			while (!Directory.Exists(Path.Combine(dir, "ipkg")))
				dir = Path.GetDirectoryName(dir);
			return Path.Combine(dir, path);
		}

		public Device(params string[] files)
		{
			Directory.CreateDirectory(Path.Combine(Root, "bin"));
			foreach (string file in files)
				Copy(file, file);
		}

		public string this[string path] => Path.Combine(Root, path);

		public void Copy(string built, string path)
		{
			File.Copy(Path.Combine(Built, built), this[path], true);
			if (File.Exists(Path.Combine(Built, built + ".config")))
				File.Copy(Path.Combine(Built, built + ".config"), this[path + ".config"], true);
			foreach (string lib in Directory.GetFiles(Path.GetDirectoryName(Path.Combine(Built, built)), "lib*.so"))
				File.Copy(lib, Path.Combine(Path.GetDirectoryName(this[path]), Path.GetFileName(lib)), true);
		}

		// Starts a program of the device under Mono, on the tests' display or on a screen of its own
		// ("240x320"), whose display name it leaves in the file "display".
		public Process Start(string path, string screen = null)
		{
			string image = "\"" + this[path] + "\"";
			var info = screen == null ? new ProcessStartInfo("mono", image)
				: new ProcessStartInfo("xvfb-run", "-a -s \"-ac -screen 0 " + screen + "x24\" sh -c 'echo $DISPLAY > \"" + this["display"] + "\"; exec mono " + image + "'");
			info.UseShellExecute = false;
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			if (File.Exists(this["bin/libfopen.so"]))
				info.EnvironmentVariables["LD_PRELOAD"] = this["bin/libfopen.so"];
			return Process.Start(info);
		}

		public void Run(string path, string screen = null)
		{
			using (var p = Start(path, screen))
				if (!p.WaitForExit(120000))
					throw new TimeoutException(path);
		}

		// Puts a file into the device's \Windows folder (this machine's /Windows) or takes it out.
		public static void Windows(string file, bool present)
		{
			if (present)
				File.WriteAllText(Path.Combine("/Windows", file), "");
			else
				File.Delete(Path.Combine("/Windows", file));
		}

		public static bool WaitFor(Func<bool> done, int seconds = 60)
		{
			for (int i = 0; i < seconds * 10 && !done(); i++)
				Thread.Sleep(100);
			return done();
		}

		public void Dispose()
		{
			try { Directory.Delete(Root, true); } catch (IOException) { }
		}
	}
}
