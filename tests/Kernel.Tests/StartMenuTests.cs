using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// The start menu, programs list, run box, task bar, tray bar and theme chooser, used as on the
	// device. Places on the screen follow the default skin's art and regions (004's payload): on
	// 480x640 the start button is 80x36 at the bottom left, the start menu 200x190 above it with
	// the rows Programs, Run and Home 50 px each from its y 40, the tray bar 480x30 at the top.
	public class StartMenuTests
	{
		// The device's start menu folder (\Windows\Start Menu\Programs), this machine's.
		private const string Programs = "/Windows/Start Menu/Programs";

		[Fact]
		public void StartButtonOpensAndClosesTheMenuAndItsHomeRowOpensHome()
		{
			using (var desk = new Desk())
			{
				desk.Start();
				desk.Click(40, 622);
				Assert.True(Device.WaitFor(() => desk.Shown(200, 190)));
				desk.Click(40, 622);
				Assert.True(Device.WaitFor(() => !desk.Shown(200, 190)));
				desk.Click(40, 622);
				Assert.True(Device.WaitFor(() => desk.Shown(200, 190)));
				desk.Hover(100, 579);
				Thread.Sleep(1000);
				Assert.False(desk.Shown(460, 400));
				desk.Touch(100, 579);
				Assert.True(Device.WaitFor(() => desk.Shown(460, 400) && !desk.Shown(200, 190)));
			}
		}

		// Folders come first, 27 px rows (24 px icons), each with its name; a shortcut is
		// "<length>#<target>", the target ending at a "?".
		[Fact]
		public void ProgramsListOpensAFolderAndStartsItsShortcut()
		{
			using (var desk = new Desk())
			{
				Directory.CreateDirectory(Programs + "/Games");
				try
				{
					File.WriteAllText(Programs + "/Games/Clock.lnk", "99#" + desk.App("Clock") + "?\\Windows\\clock.exe,-101");
					File.WriteAllText(Programs + "/Notes.lnk", "99#" + desk.App("Notes"));
					File.WriteAllText(Programs + "/Go.lnk", "99#\\Windows\\go.exe");
					desk.Start();
					desk.Click(40, 622);
					desk.Hover(100, 479);
					Assert.True(Device.WaitFor(() => desk.Shown(200, 454, 70, 75)));
					Thread.Sleep(1000);
					using (Bitmap screen = desk.Picture())
						Assert.All(new[] { 0, 1, 2 }, row => Assert.True(Enumerable.Range(238, 30).Any(x => Enumerable.Range(462 + row * 27, 14).Any(y => screen.GetPixel(x, y).R < 64))));
					desk.Hover(230, 466);
					Assert.True(Device.WaitFor(() => desk.Shown(270, 454, 70, 25)));
					desk.Touch(300, 466);
					Assert.True(X.WaitForWindow("Clock"));
					Assert.False(desk.Shown(70, 50) || desk.Shown(70, 25) || desk.Shown(200, 190));
				}
				finally
				{
					Directory.Delete(Programs, true);
				}
			}
		}
		// The list is half the 320 px screen plus 50 high once its 25 px rows pass the screen
		// less 50; arrows 4 px high at its top and bottom move it a row at a time.
		[Fact]
		public void ProgramsListScrollsOnTheSmallScreen()
		{
			using (var desk = new Desk("240x320"))
			{
				Directory.CreateDirectory(Programs);
				try
				{
					foreach (string name in "Alpha Bravo Charlie Delta Echo Foxtrot Golf Hotel India Juliet Kilo Lima Mike Nora Oscar Papa Quebec Romeo Sierra Tango Uniform Victor".Split(' '))
						File.WriteAllText(Programs + "/" + name + "0.lnk", "99#\\Windows\\" + name + ".exe");
					desk.Start();
					desk.Click(20, 311);
					desk.Hover(50, 235);
					Assert.True(Device.WaitFor(() => desk.Shown(100, 92, 97, 210) && desk.Shown(101, 96, 95, 550)));
					desk.Click(130, 300);
					Assert.True(Device.WaitFor(() => desk.Shown(101, 71, 95, 550)));
					desk.Click(130, 94);
					Assert.True(Device.WaitFor(() => desk.Shown(101, 96, 95, 550)));
				}
				finally
				{
					Directory.Delete(Programs, true);
				}
			}
		}

		[Fact]
		public void RunBoxStartsTheTypedProgramAndLowersTheKeyboard()
		{
			using (var desk = new Desk())
			{
				string notes = desk.App("Notes");
				desk.Start();
				desk.Click(40, 622);
				desk.Touch(100, 529);
				Assert.True(Device.WaitFor(() => desk.Shown(300, 144)));
				desk.Click(200, 347);
				Assert.True(Device.WaitFor(() => desk.Shown(480, 160)));
				desk.X("type --delay 20 \"" + notes + "\"");
				desk.X("key Return");
				Assert.True(X.WaitForWindow("Notes"));
				Assert.True(Device.WaitFor(() => !desk.Shown(300, 144)));
				Assert.False(desk.Shown(480, 160));
			}
		}
		// Buttons 100 px wide from x 80 in the windows' stacking order, bottom first, drawn anew
		// every 2 s; windows titled SimpleOS, Desktop or Programs get none. A press held for a
		// second pops the menu Open, Kill Task, -, Kill All.
		[Fact]
		public void TaskBarOpensAndKillsTheRunningPrograms()
		{
			using (var desk = new Desk())
			{
				desk.Start();
				foreach (string name in new[] { "Programs", "Notes", "Clock" })
				{
					desk.App(name);
					desk.Run("Programs/" + name + ".exe");
					Assert.True(X.WaitForWindow(name));
				}
				Thread.Sleep(2500);
				desk.Click(130, 622);
				Assert.True(Device.WaitFor(() => desk.X("search --onlyvisible --maxdepth 1 --name .").EndsWith(desk.X("search --name ^Notes$"))));
				Thread.Sleep(2500);
				desk.X("sleep 0.6 mousemove 230 622 mousedown 1 sleep 1.5 mouseup 1");
				Point menu = desk.Place("Menu PopUp");
				desk.Click(menu.X + 30, menu.Y + 32);
				Assert.True(Device.WaitFor(() => desk.Running("Programs/Notes.exe").Count == 0));
				Assert.Single(desk.Running("Programs/Clock.exe"));
				Thread.Sleep(2500);
				desk.X("sleep 0.6 mousemove 130 622 mousedown 1 sleep 1.5 mouseup 1");
				menu = desk.Place("Menu PopUp");
				desk.Click(menu.X + 30, menu.Y + 56);
				Assert.True(Device.WaitFor(() => desk.Running("Programs/").Count == 0));
				Assert.False(desk.Shell.HasExited);
			}
		}

		// The Home window (460x400 at 10,204) minimises into the tray bar's first place, from x 30;
		// the clock (black text) and the battery (its picture left of it) end the bar.
		[Fact]
		public void TrayBarRestoresAMinimisedWindowAndShowsClockAndBattery()
		{
			using (var desk = new Desk())
			{
				desk.Start();
				desk.Click(40, 622);
				desk.Touch(100, 579);
				Assert.True(Device.WaitFor(() => desk.Shown(460, 400)));
				desk.Click(436, 214);
				Assert.True(Device.WaitFor(() => !desk.Shown(460, 400)));
				desk.Click(42, 15);
				Assert.True(Device.WaitFor(() => desk.Shown(460, 400)));
				using (Bitmap screen = desk.Picture())
				{
					Assert.True(Enumerable.Range(430, 50).Any(x => Enumerable.Range(5, 20).Any(y => screen.GetPixel(x, y).R < 64)));
					Assert.NotEqual(screen.GetPixel(240, 15), screen.GetPixel(412, 15));
				}
			}
		}

		// The chooser (440x404 at 20,60) lists the skins of this screen's size in the Art folder's
		// order, 14 px a row when opened; its second tab lists the chosen skin's wallpapers.
		[Fact]
		public void ThemeChooserAppliesASkinAndItsWallpaperAndRestarts()
		{
			using (var desk = new Desk())
			{
				string art = desk.Device["Art/"];
				File.Copy(art + "default.64.conf", art + "default.32.conf");
				File.WriteAllLines(art + "night.64.conf", File.ReadAllLines(art + "default.64.conf").Select(l => l.StartsWith("desktop=") ? "desktop=bg\\stars.1.jpg" : l));
				Directory.CreateDirectory(art + "night.64/bg");
				File.Copy(art + "default.64/bg/gnome.1.jpg", art + "night.64/bg/stars.1.jpg");
				int row = new DirectoryInfo(art).GetFiles().Select(f => f.Name).Where(n => n.Contains(".conf") && !n.Contains("32")).ToList().IndexOf("night.64.conf");
				desk.Start();
				desk.X("sleep 0.6 mousemove 58 234 click --repeat 2 --delay 80 1");
				Assert.True(Device.WaitFor(() => desk.Shown(440, 404)));
				desk.Click(320, 120);
				desk.Click(60, 117 + 14 * row);
				desk.Click(170, 97);
				desk.Click(310, 415);
				string box = "";
				Assert.True(Device.WaitFor(() => !desk.X("getwindowgeometry " + (box = desk.X("search --onlyvisible --maxdepth 1 --name \"\"").Split('\n').Last())).Contains("480x640")));
				desk.X("key --window " + box + " Return");
				Assert.True(desk.Shell.WaitForExit(60000));
				Assert.Contains("Skin=night.64.conf", File.ReadAllLines(desk.Device["bin/kernel.conf"]));
				Assert.Contains("desktop=bg\\stars.1.jpg", File.ReadAllLines(art + "night.64.conf"));
				Assert.Contains("stt13=bg\\1.jpg", File.ReadAllLines(art + "night.64.conf"));
				Assert.True(Device.WaitFor(() => desk.Running("SimpleOS.exe").Count > 0));
			}
		}
	}
}
