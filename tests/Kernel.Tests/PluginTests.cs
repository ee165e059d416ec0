using System.Drawing;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// Plugins: bin\*.sos libraries, here one a test builds with a desktop gadget (its Text is
	// "width,height,x,y") and an application (width, height, x, y with "-" centred, the title bar's
	// close, maximise, minimise and keyboard flags, move, tray id and tray picture) that the icon
	// Notes (Shell=Plugin, Key=Notes) opens.
	public class PluginTests
	{
		private static Desk Start()
		{
			return Desktop.Start(prepare: d =>
			{
				d.Build("bin/Test.sos", @"
					namespace Test.Plugin { public class Desktop : System.Windows.Forms.Control { public Desktop() { Text = ""100,60,300,100""; } } }
					namespace Plugin.Application { public class Notes : System.Windows.Forms.Control { public Notes() { Text = ""200,100,-,-,1,1,1,0,1,Notes,13.gif""; } } }");
				System.IO.File.WriteAllText(d.Device["Desktop/Notes.ico"], "Icon=8\nKey=Notes\nX=300\nY=300\nShell=Plugin\n");
			});
		}

		// The gadget shows, and the icons are still counted: a rename still takes.
		[Fact]
		public void DesktopGadgetShows()
		{
			using (var desk = Start())
			{
				Assert.Equal(new Rectangle(300, 100, 100, 60), Display.WaitFor(r => r == new Rectangle(300, 100, 100, 60)));
				Display.Menu(58, 243, Desktop.Rename);
				Display.Click(58, 265);
				X.Run("key ctrl+a type Looks");
				Display.Click(400, 300);
				Assert.True(Device.WaitFor(() => System.IO.File.Exists(desk.Device["Desktop/Looks.ico"]), 10));
			}
		}

		// Opened by its icon: centred, its title bar (24 px) above it.
		private static Rectangle OpenNotes()
		{
			Display.DoubleClick(Desktop.Icon(300, 300));
			var window = new Rectangle((Display.Size.Width - 200) / 2, (Display.Size.Height - 100) / 2, 200, 124);
			Assert.Equal(window, Display.WaitFor(r => r == window));
			return window;
		}

		// Dragged by its title bar, then closed by the bar's right button.
		[Fact]
		public void PluginWindowDragsAndCloses()
		{
			using (var desk = Start())
			{
				Rectangle window = OpenNotes();
				Desktop.Drag(window.X + 50, window.Y + 12, window.X + 90, window.Y + 52);
				window.Offset(40, 40);
				Assert.Equal(window, Display.WaitFor(r => r == window));
				Display.Click(window.X + 189, window.Y + 13);
				Assert.True(Device.WaitFor(() => !Desktop.Shown(window)));
			}
		}

		// The button left of close hides the window (into the tray).
		[Fact]
		public void PluginWindowMinimises()
		{
			using (var desk = Start())
			{
				Rectangle window = OpenNotes();
				Display.Click(window.X + 167, window.Y + 13);
				Assert.True(Device.WaitFor(() => !Desktop.Shown(window)));
			}
		}
	}
}
