using System.Diagnostics;

namespace Boot.Tests
{
	// The windows on the test display, through xdotool.
	public static class X
	{
		public static string Run(string args, string display = null)
		{
			var info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
			if (display != null)
				info.EnvironmentVariables["DISPLAY"] = display;
			using (var p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output.Trim();
			}
		}

		public static bool WaitForWindow(string title, string display = null)
		{
			return Device.WaitFor(() => Run("search --name \"^" + title + "$\"", display) != "");
		}

		// Presses a key in the window with that title.
		public static void Key(string title, string key, string display = null)
		{
			Run("search --name \"^" + title + "$\" windowfocus --sync key " + key, display);
		}
	}
}
