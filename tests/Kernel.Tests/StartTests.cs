using Xunit;

namespace Kernel.Tests
{
	public class StartTests
	{
		// The desktop shows each Desktop\*.ico icon where its X and Y put it (a 40 px image
		// makes a 64x56 icon), and the shell keeps running.
		[Fact]
		public void DesktopShowsItsIcons()
		{
			using (var shell = new Shell())
			{
				shell.Start();
				Assert.True(Boot.Tests.Device.WaitFor(() => Icons().Contains("20,50") && Icons().Contains("20,210")));
				Assert.False(shell.Process.HasExited);
			}
		}

		private static string Icons()
		{
			string found = "";
			foreach (string w in Boot.Tests.X.Run("search --onlyvisible --name \"\"").Split('\n'))
			{
				string geometry = Boot.Tests.X.Run("getwindowgeometry " + w);
				if (geometry.Contains("Geometry: 64x56"))
					found += geometry.Substring(geometry.IndexOf("Position: ") + 10).Split(' ')[0] + ";";
			}
			return found;
		}
	}
}
