using System.Diagnostics;

namespace Boot.Tests
{
	// The windows on the test display, through xdotool.
	public static class X
	{
		public static string Run(string args)
		{
			var info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
			using (var p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output.Trim();
			}
		}

		public static bool WaitForWindow(string title)
		{
			return Device.WaitFor(() => Run("search --name \"^" + title + "$\"") != "");
		}

		// Presses a key in the window with that title.
		public static void Key(string title, string key)
		{
			Run("search --name \"^" + title + "$\" windowfocus --sync key " + key);
		}
	}
}
