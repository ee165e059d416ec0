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
			string lib = Path.Combine(Path.GetDirectoryName(Path.Combine(Built, built)), "libcoredll.so");
			if (File.Exists(lib))
				File.Copy(lib, Path.Combine(Path.GetDirectoryName(this[path]), "libcoredll.so"), true);
		}

		// Starts a program of the device under Mono, on the display the tests run on.
		public Process Start(string path, string display = null)
		{
			var info = new ProcessStartInfo("mono", "\"" + this[path] + "\"") { UseShellExecute = false };
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			if (display != null)
				info.EnvironmentVariables["DISPLAY"] = display;
			return Process.Start(info);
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
