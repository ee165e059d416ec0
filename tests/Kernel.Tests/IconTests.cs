using System.IO;
using Xunit;

namespace Kernel.Tests
{
	// The desktop icons: dragged, locked, and their long-press menu.
	public class IconTests
	{
		// Centred on where it is let go, and its .ico file keeps the place for the next start.
		[Fact]
		public void DraggedIconKeepsItsPlace()
		{
			using (var desk = Desktop.Start())
			{
				Desktop.Drag(58, 83, 300, 200);
				Assert.Equal(Desktop.Icon(262, 166), Display.WaitFor(r => r == Desktop.Icon(262, 166)));
				Assert.True(Boot.Tests.Device.WaitFor(() => Desktop.Ini(desk, "Desktop/Home.ico").Contains("X=262;Y=166")));
			}
		}

		[Fact]
		public void LockedIconsStayPut()
		{
			using (var desk = Desktop.Start())
			{
				Display.Menu(300, 100, Desktop.LockIcons);
				Desktop.Drag(58, 83, 300, 200);
				System.Threading.Thread.Sleep(1000);
				Assert.True(Desktop.Shown(Desktop.Icon(20, 50)));
				Assert.Contains("X=20;Y=50", Desktop.Ini(desk, "Desktop/Home.ico"));
			}
		}

		[Fact]
		public void DeleteTakesTheIconAndItsFile()
		{
			using (var desk = Desktop.Start())
			{
				Display.Menu(58, 323, Desktop.Delete);
				Assert.True(Boot.Tests.Device.WaitFor(() => !File.Exists(desk.Device["Desktop/Recycle Bin.ico"]) && !Desktop.Shown(Desktop.Icon(20, 290))));
			}
		}

		// The name typed into the icon's box becomes its file's name once the desktop is tapped.
		[Fact]
		public void RenameRenamesTheFile()
		{
			using (var desk = Desktop.Start())
			{
				Display.Menu(58, 243, Desktop.Rename);
				Display.Click(58, 265);
				Boot.Tests.X.Run("key ctrl+a type Looks");
				Display.Click(400, 300);
				Assert.True(Boot.Tests.Device.WaitFor(() => File.Exists(desk.Device["Desktop/Looks.ico"]) && !File.Exists(desk.Device["Desktop/OS Theme.ico"])));
			}
		}

		// A message box titled with the icon's name.
		[Fact]
		public void PropertiesShowsTheIconFile()
		{
			using (var desk = Desktop.Start())
			{
				Display.Menu(58, 163, Desktop.Properties);
				Assert.True(Boot.Tests.X.WaitForWindow("New Folder"));
			}
		}

		// Open does what a double-click does: Home opens the Home window (the screen less 20 wide,
		// the screen / 1.6 high).
		[Fact]
		public void OpenOpensTheIcon()
		{
			using (var desk = Desktop.Start())
			{
				Display.Menu(58, 83, Desktop.Open);
				Assert.NotEqual(System.Drawing.Rectangle.Empty, Display.WaitFor(r => r.Width == Display.Size.Width - 20 && r.Height == (int)System.Math.Round(Display.Size.Height / 1.6)));
			}
		}
	}
}
