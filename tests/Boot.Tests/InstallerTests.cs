/*
 * Installs one package at a time into an empty Device through Install. Install copies the .ipkg
 * into bin, runs it, checks that it deleted itself, and returns its .install list as root-relative
 * paths. The tests check list lengths and sample entries. The base system must write its files
 * without a list. Mail must place icons under the skin named in kernel.conf, and on a 240x320
 * screen it must show a message and leave nothing behind. Calendar's image must follow whether
 * ppt.exe is in /Windows.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Boot.Tests
{
	public class InstallerTests
	{
		// Runs a package from bin\ as the boot does; the paths its list names, relative to the root.
		private static string[] Install(Device device, string name, string screen = null)
		{
			device.Copy(name + ".ipkg", @"bin/" + name + ".ipkg");
			device.Run(@"bin/" + name + ".ipkg", screen);
			Assert.False(File.Exists(device[@"bin/" + name + ".ipkg"]));
			string list = device[@"bin/" + name + ".install"];
			// Each list line is a full backslashed device path; slashes are swapped and Root plus
			// one separator is cut, so Root + "\bin\ImageViewer.sos" becomes
			// "bin/ImageViewer.sos". A missing list gives an empty array.
			return File.Exists(list) ? File.ReadAllLines(list).Select(l => l.Replace('\\', '/').Substring(device.Root.Length + 1)).ToArray() : new string[0];
		}

		[Theory]
		[InlineData("ImageViewer", 4, @"bin/ImageViewer.sos", @"Applications/ImageViewer.64.conf", @"Applications/ImageViewer.64/1011.gif")]
		[InlineData("DefaultSkin", 167, @"Art/default.64.conf", @"Art/default.64/task.conf", @"Art/default.64/ico/unknown.gif", @"Art/default.64/app/3/10.1.png", @"Art/default.64/bg/gnome.1.jpg")]
		[InlineData("Calendar", 4, @"bin/Calendar.sos", @"bin/OpenNETCF.Drawing.dll", @"Applications/Calendar.64.conf", @"Applications/Calendar.64/1010.png")]
		public void PackageWritesAndListsItsFiles(string name, int count, params string[] some)
		{
			using (var device = new Device())
			{
				string[] listed = Install(device, name);
				Assert.Equal(count, listed.Length);
				Assert.All(listed, path => Assert.True(File.Exists(device[path]), path));
				// Every expected path must be among the listed ones, in any order.
				Assert.Subset(listed.ToHashSet(), some.ToHashSet());
			}
		}

		[Fact]
		public void BaseSystemWritesItsFilesUnlisted()
		{
			using (var device = new Device())
			{
				Assert.Empty(Install(device, "SimpleOS"));
				foreach (string path in new[] { @"bin/TaskManager.dll", @"bin/reboot.exe", @"Desktop/.new.ico", @"Desktop/Home.ico", @"bin/Home/Power.ico", @"bin/Home/____Control-_____Panel.ico" })
					Assert.True(File.Exists(device[path]), path);
			}
		}

		[Fact]
		public void MailPutsItsIconsIntoTheCurrentSkin()
		{
			using (var device = new Device())
			{
				// Written before the install, this conf names the skin mine.64, so Mail's icons
				// are expected under Art/mine.64.
				File.WriteAllLines(device[@"bin/kernel.conf"], new[] { "Welcome=0", "Skin=mine.64.conf" });
				string[] listed = Install(device, "SimpleMail");
				Assert.Equal(16, listed.Length);
				Assert.Subset(listed.ToHashSet(), new[] { @"Desktop/SimpleMail.ico", @"Art/mine.64/ico/592.gif", @"Art/mine.64/app/3/592.2.gif" }.ToHashSet());
				Assert.True(Directory.Exists(device[@"Mail/Inbox0"]) && Directory.Exists(device[@"Mail/Outbox0"]));
			}
		}

		[Fact]
		public void MailRefusesSmallScreens()
		{
			using (var device = new Device())
			{
				device.Copy("SimpleMail.ipkg", @"bin/SimpleMail.ipkg");
				using (var mail = device.Start(@"bin/SimpleMail.ipkg", "240x320"))
				{
					// xvfb-run writes its DISPLAY into the file "display"; the test waits until it
					// is non-empty before talking to that display.
					Assert.True(Device.WaitFor(() => File.Exists(device["display"]) && File.ReadAllText(device["display"]).Trim() != ""));
					string display = File.ReadAllText(device["display"]).Trim();
					Assert.True(X.WaitForWindow("SimpleMail", display));
					// Return is pressed again on each try until the package exits within a second
					// of a press.
					Assert.True(Device.WaitFor(() => { X.Key("SimpleMail", "Return", display); return mail.WaitForExit(1000); }));
				}
				Assert.False(File.Exists(device[@"bin/SimpleMail.ipkg"]));
				// Only bin and the display file may remain at the root, so nothing was installed.
				Assert.Equal(new[] { "bin", "display" }, Directory.GetFileSystemEntries(device.Root).Select(Path.GetFileName).OrderBy(n => n));
				Assert.False(File.Exists(device[@"bin/SimpleMail.install"]));
			}
		}

		[Theory]
		[InlineData(true, @"011_ipkg/payload/64/wm5.1010.png")]
		[InlineData(false, @"ipkg/blank.png")]
		public void CalendarTakesTheImageForItsSystem(bool wm5, string image)
		{
			// ppt.exe in /Windows picks the wm5 image; the finally removes the file either way.
			Device.Windows("ppt.exe", wm5);
			try
			{
				using (var device = new Device())
				{
					Install(device, "Calendar");
					// The installed image must equal, byte for byte, the checkout file that
					// Device.Source finds.
					Assert.Equal(File.ReadAllBytes(Device.Source(image)), File.ReadAllBytes(device[@"Applications/Calendar.64/1010.png"]));
				}
			}
			finally
			{
				Device.Windows("ppt.exe", false);
			}
		}
	}
}
