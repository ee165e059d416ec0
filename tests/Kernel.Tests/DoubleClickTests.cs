using System;
using System.Drawing;
using System.IO;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// A double-click opens a desktop icon by its Key, Shell or URL.
	public class DoubleClickTests
	{
		// The theme chooser (1050.1.png, 440x380).
		[Fact]
		public void DisplayOpensTheThemeChooser()
		{
			using (var desk = Desktop.Start())
			{
				Display.DoubleClick(Desktop.Icon(20, 210));
				Assert.NotEqual(Rectangle.Empty, Display.WaitFor(r => r.Width == 440 && r.Height > 380));
			}
		}

		// Any other icon starts its URL, "%" standing for the device's folder.
		[Fact]
		public void OtherIconsStartTheirURL()
		{
			using (var desk = Desktop.Start(prepare: d =>
			{
				File.WriteAllText(d.Device["Desktop/Web.ico"], "Icon=8\nKey=Web\nX=300\nY=300\nURL=%bin/web.sh\n");
				File.WriteAllText(d.Device["bin/web.sh"], "#!/bin/sh\ntouch \"$(dirname \"$0\")/ran\"\n");
				System.Diagnostics.Process.Start("chmod", "+x " + d.Device["bin/web.sh"]).WaitForExit();
			}))
			{
				Display.DoubleClick(Desktop.Icon(300, 300));
				Assert.True(Device.WaitFor(() => File.Exists(desk.Device["bin/ran"])));
			}
		}
	}
}
