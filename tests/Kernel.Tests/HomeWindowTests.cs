using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// The Home window and what opens in it: file manager, control panel, power, beam; and the
	// plugin manager. An icon is 1.6 by 1.4 times its image: the folder image is 20 px, txt.gif 30
	// and the others (unknown.gif among them) 40, so a listed icon's size tells its image.
	public class HomeWindowTests : IClassFixture<OwnDisplay>
	{
		// Items of the file menu, this far below where the icon is held.
		private const int Beam = 36, Delete = 56, Rename = 75, Properties = 101;

		// The shell with bin\Home's icons as 008 installs them and bin\Settings as built.
		private static Shell HomeShell()
		{
			var shell = new Shell();
			foreach (string name in new[] { "Device", "SD Card", "____Control-_____Panel", "Power" })
				File.Copy(Device.Source("008_ipkg/payload/64/" + name + ".ico"), shell.Device["bin/Home/" + name + ".ico"]);
			Directory.CreateDirectory(shell.Device["bin/Settings"]);
			foreach (string file in Directory.GetFiles(Path.Combine(Device.Built, "bin/Settings")))
				File.Copy(file, shell.Device["bin/Settings/" + Path.GetFileName(file)]);
			string ico = shell.Device["Art/default.64/ico/"];
			foreach (string name in new[] { "10", "12", "13", "14", "15", "unknown" })
				Shell.Image(ico + name + ".gif", 40, 40);
			Shell.Image(ico + "19.gif", 20, 20);
			Shell.Image(ico + "txt.gif", 30, 30);
			Shell.Image(shell.Device["Art/default.64/2017.png"], 200, 40);
			// The tray's picture of a minimised Home window.
			Shell.Image(shell.Device["Art/default.64/app/3/1.gif"], 24, 24);
			return shell;
		}

		// Desktop\New Folder, holding sub\inner and a.txt, is the desktop's one icon, below where
		// its window opens.
		private static string Folder(Shell shell)
		{
			foreach (string icon in Directory.GetFiles(shell.Device["Desktop"]))
				File.Delete(icon);
			File.WriteAllLines(shell.Device["Desktop/New Folder.ico"], new[] { "Icon=19", "Key=Folder", "X=20", "Y=700" });
			string folder = shell.Device["Desktop/New Folder/"];
			Directory.CreateDirectory(folder + "sub/inner");
			File.WriteAllText(folder + "a.txt", "a");
			return folder;
		}

		// A window of the Home window's size (the screen less 20 wide, the screen / 1.6 high).
		private static Rectangle Window()
		{
			Size screen = Display.Size;
			return Display.WaitFor(r => r.Width == screen.Width - 20 && r.Height == (int)Math.Round(screen.Height / 1.6));
		}

		private static Rectangle OpenHome()
		{
			Display.WaitFor(r => r == new Rectangle(20, 50, 64, 56));
			Display.DoubleClick(new Rectangle(20, 50, 64, 56));
			return Window();
		}

		private static Rectangle OpenFolder()
		{
			Display.WaitFor(r => r == new Rectangle(20, 700, 32, 28));
			Display.DoubleClick(new Rectangle(20, 700, 32, 28));
			return Window();
		}

		// The icons in the window made from an image of that size, left to right.
		private static List<Rectangle> Icons(Rectangle window, int image)
		{
			return Display.Windows().Where(r => window.Contains(r) && r.Size == new Size(image * 16 / 10, image * 14 / 10)).OrderBy(r => r.X).ToList();
		}

		private static bool Listed(Rectangle window, int folders, int txt, int unknown)
		{
			return Icons(window, 20).Count == folders && Icons(window, 30).Count == txt && Icons(window, 40).Count == unknown;
		}

		// The file menu's item for the one txt file listed in the window.
		private static void FileMenu(Rectangle window, int item)
		{
			Assert.True(Device.WaitFor(() => Listed(window, 1, 1, 0)));
			Rectangle file = Icons(window, 30)[0];
			Display.Menu(file.X + 15, file.Y + 15, item);
		}

		// The tool bar's back and forward buttons (the skin's regions 15 and 16, under the title bar).
		private static void Back(Rectangle window) => Display.Click(window.X + 16, window.Y + 38);

		private static void Forward(Rectangle window) => Display.Click(window.X + 46, window.Y + 38);

		[Fact]
		public void HomeWindowShowsItsIconsMovesClosesAndMinimises()
		{
			using (var shell = HomeShell())
			{
				shell.Start();
				Rectangle home = OpenHome();
				Assert.True(Device.WaitFor(() => Icons(home, 40).Count == 4));
				// The pointer passing over an icon unpressed leaves it where it is.
				Rectangle device = Icons(home, 40)[0];
				X.Run("mousemove " + (device.X + 5) + " " + (device.Y + 5) + " sleep 0.2 mousemove " + (device.X + 30) + " " + (device.Y + 30) + " sleep 0.5");
				Assert.Equal(device, Icons(home, 40)[0]);
				X.Run("mousemove " + (home.X + 100) + " " + (home.Y + 10) + " mousedown 1 sleep 0.2 mousemove " + (home.X + 98) + " " + (home.Y - 10) + " sleep 0.2 mousemove " + (home.X + 95) + " " + (home.Y - 30) + " sleep 0.2 mouseup 1");
				Rectangle moved = home;
				moved.Offset(-5, -40);
				Assert.True(Device.WaitFor(() => Display.Windows().Contains(moved)));
				// Close is the title bar's right-most button, minimise the one beside it; the Home
				// icon opens the window again where it first stood.
				Display.Click(moved.Right - 14, moved.Y + 12);
				Assert.True(Device.WaitFor(() => !Display.Windows().Contains(moved)));
				Display.DoubleClick(new Rectangle(20, 50, 64, 56));
				Assert.True(Device.WaitFor(() => Display.Windows().Contains(home)));
				Display.Click(home.Right - 40, home.Y + 12);
				Assert.True(Device.WaitFor(() => !Display.Windows().Contains(home)));
				Assert.False(shell.Process.HasExited);
			}
		}

		[Fact]
		public void FileManagerListsAFolderWalksItAndOpensAFile()
		{
			using (var shell = HomeShell())
			{
				string folder = Folder(shell);
				File.WriteAllText(folder + "run.sh", "#!/bin/sh\ntouch \"" + folder + "opened\"\n");
				Process.Start("chmod", "+x \"" + folder + "run.sh\"").WaitForExit();
				shell.Start();
				Rectangle window = OpenFolder();
				Assert.True(Device.WaitFor(() => Listed(window, 1, 1, 1)));
				Display.DoubleClick(Icons(window, 20)[0]);
				Assert.True(Device.WaitFor(() => Listed(window, 1, 0, 0)));
				Back(window);
				Assert.True(Device.WaitFor(() => Listed(window, 1, 1, 1)));
				Forward(window);
				Assert.True(Device.WaitFor(() => Listed(window, 1, 0, 0)));
				Back(window);
				Assert.True(Device.WaitFor(() => Listed(window, 1, 1, 1)));
				Display.DoubleClick(Icons(window, 40)[0]);
				Assert.True(Device.WaitFor(() => File.Exists(folder + "opened")));
			}
		}

		[Fact]
		public void FolderIconMakesItsFolderWhereMissing()
		{
			using (var shell = HomeShell())
			{
				File.Copy(Device.Source("008_ipkg/payload/64/Recycle Bin.ico"), shell.Device["Desktop/Recycle Bin.ico"]);
				shell.Start();
				Rectangle icon = Display.WaitFor(r => r == new Rectangle(20, 290, 64, 56));
				Display.DoubleClick(icon);
				Assert.NotEqual(Rectangle.Empty, Window());
				Assert.True(Directory.Exists(shell.Device["Desktop/Recycle Bin"]));
			}
		}

		[Fact]
		public void FileMenuShowsPropertiesRenamesAndDeletes()
		{
			using (var shell = HomeShell())
			{
				string folder = Folder(shell);
				shell.Start();
				Rectangle window = OpenFolder();
				FileMenu(window, Properties);
				Assert.True(X.WaitForWindow("a.txt"));
				X.Key("a.txt", "Return");
				// The name typed in the icon's box is kept once the folder beside the icons is tapped.
				FileMenu(window, Rename);
				Display.Click(Icons(window, 30)[0].X + 10, Icons(window, 30)[0].Y + 35);
				X.Run("key ctrl+a");
				X.Run("type c.txt");
				Display.Click(window.Right - 100, window.Bottom - 20);
				Assert.True(Device.WaitFor(() => File.Exists(folder + "c.txt") && !File.Exists(folder + "a.txt")));
				FileMenu(window, Delete);
				Assert.True(Device.WaitFor(() => !File.Exists(folder + "c.txt")));
				// A folder goes with what it holds.
				Assert.True(Device.WaitFor(() => Listed(window, 1, 0, 0)));
				Rectangle sub = Icons(window, 20)[0];
				Display.Menu(sub.X + 10, sub.Y + 10, Delete);
				Assert.True(Device.WaitFor(() => !Directory.Exists(folder + "sub")));
			}
		}

		[Fact]
		public void BeamFileStartsTheBeamProgramWithTheFile()
		{
			File.Copy(Path.Combine(Device.Built, "Windows/Beam.exe"), "/Windows/Beam.exe", true);
			using (var shell = HomeShell())
			{
				Folder(shell);
				shell.Start();
				FileMenu(OpenFolder(), Beam);
				Assert.True(X.WaitForWindow("Beam a.txt"));
				X.Key("Beam a.txt", "Return");
			}
		}

		[Fact]
		public void ControlPanelListsTheSettingsAndSdCardListsTheCard()
		{
			string card = "/Storage Card/";
			bool made = !Directory.Exists(card);
			string file = card + Guid.NewGuid().ToString("N") + ".txt";
			Directory.CreateDirectory(card);
			File.WriteAllText(file, "");
			try
			{
				using (var shell = HomeShell())
				{
					shell.Start();
					Rectangle home = OpenHome();
					Assert.True(Device.WaitFor(() => Icons(home, 40).Count == 4));
					// Device, SD Card, Control Panel, Power
					List<Rectangle> icons = Icons(home, 40);
					Display.DoubleClick(icons[2]);
					Assert.True(Device.WaitFor(() => Icons(home, 40).Count == 1));
					// Back at the device's root shows the Home icons again.
					Back(home);
					Assert.True(Device.WaitFor(() => Icons(home, 40).Count == 4));
					Display.DoubleClick(icons[1]);
					Assert.True(Device.WaitFor(() => Icons(home, 30).Count >= 1));
				}
			}
			finally
			{
				File.Delete(file);
				if (made)
					Directory.Delete(card);
			}
		}

		[Fact]
		public void PowerShowsBothBatteriesAndRefreshes()
		{
			using (var shell = HomeShell())
			{
				// The machine's batteries as the coredll stand-in reads them: BAT0 main, BAT1 backup.
				string supply = shell.Device["power/"];
				Directory.CreateDirectory(supply + "BAT0");
				Directory.CreateDirectory(supply + "BAT1");
				File.WriteAllText(supply + "BAT0/capacity", "50");
				File.WriteAllText(supply + "BAT1/capacity", "90");
				Environment.SetEnvironmentVariable("POWER_SUPPLY", supply);
				shell.Start();
				Environment.SetEnvironmentVariable("POWER_SUPPLY", null);
				Rectangle home = OpenHome();
				Assert.True(Device.WaitFor(() => Icons(home, 40).Count == 4));
				Display.DoubleClick(Icons(home, 40)[3]);
				// A bar is the charge's share of the view (the window less 2) less 21 and the 24 px image.
				int full = home.Width - 2 - 21 - 24;
				Func<int, bool> bar = percent => Display.Windows().Any(r => r.Width == (int)Math.Round(full * (percent / 100.0)));
				Assert.True(Device.WaitFor(() => bar(50) && bar(90)));
				File.WriteAllText(supply + "BAT0/capacity", "80");
				Assert.True(Device.WaitFor(() => bar(80), 20));
			}
		}

		[Fact]
		public void PluginManagerListsThePackagesAndUninstallsOne()
		{
			using (var shell = HomeShell())
			{
				foreach (string name in new[] { "ImageViewer", "Calendar", "SimpleMail" })
					File.WriteAllText(shell.Device["bin/" + name + ".install"], "");
				shell.Start();
				Display.WaitFor(r => r == new Rectangle(20, 50, 64, 56));
				// The desktop menu's Plugin Manager.
				Display.Menu(600, 600, 70);
				// Under the 24 px title bar, a 20 px row a package and 10 px more.
				Rectangle manager = Display.WaitFor(r => r.Size == new Size(200, 24 + 3 * 20 + 10));
				X.Run("mousemove " + (manager.X + 50) + " " + (manager.Y + 40) + " mousedown 1 mousemove " + (manager.X + 55) + " " + (manager.Y + 40) + " mouseup 1");
				Assert.True(Device.WaitFor(() => Directory.GetFiles(shell.Device["bin"], "*.uninstall").Length == 1));
				Assert.Equal(2, Directory.GetFiles(shell.Device["bin"], "*.install").Length);
				Assert.True(Device.WaitFor(() => Display.Windows().Contains(new Rectangle(manager.Location, new Size(200, 24 + 2 * 20 + 10)))));
			}
		}
	}
}
