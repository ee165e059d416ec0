/*
 * Runs the bios image on a fresh Device and checks bin/kernel.conf afterwards. A missing conf gets
 * defaults whose skin size follows the screen: 480x640 gives 64 and 240x320 gives 32. A conf with
 * a skin is kept line for line. An empty Skin= is rewritten with Welcome=0, and a message box then
 * keeps the bios running until Return is pressed.
 */
using System.IO;
using Xunit;

namespace Boot.Tests
{
	public class BiosTests
	{
		[Theory]
		[InlineData("480x640", "64")]
		[InlineData("240x320", "32")]
		public void FirstRunWritesDefaultsForTheScreen(string screen, string size)
		{
			using (var device = new Device(@"bin/bios.vga"))
			{
				// With a screen given, Device.Start runs the bios under xvfb-run on a screen of
				// that size.
				device.Run(@"bin/bios.vga", screen);
				Assert.Equal(new[] { "Build=2", "Welcome=1", "Skin=default." + size + ".conf", @"Keyboard=en\black\" },
					File.ReadAllLines(device[@"bin/kernel.conf"]));
			}
		}

		[Fact]
		public void GoodConfIsLeftAlone()
		{
			using (var device = new Device(@"bin/bios.vga"))
			{
				File.WriteAllLines(device[@"bin/kernel.conf"], new[] { "Welcome=1", "Skin=mine.64.conf" });
				device.Run(@"bin/bios.vga");
				Assert.Equal(new[] { "Welcome=1", "Skin=mine.64.conf" }, File.ReadAllLines(device[@"bin/kernel.conf"]));
			}
		}

		[Fact]
		public void EmptySkinIsRestoredWithItsMessage()
		{
			using (var device = new Device(@"bin/bios.vga"))
			{
				File.WriteAllLines(device[@"bin/kernel.conf"], new[] { "Welcome=1", "Skin=" });
				using (var bios = device.Start(@"bin/bios.vga"))
				{
					// The message box keeps the bios running once the file is rewritten.
					Assert.True(Device.WaitFor(() => File.ReadAllText(device[@"bin/kernel.conf"]).Contains("Skin=default")));
					Assert.Contains("Welcome=0", File.ReadAllLines(device[@"bin/kernel.conf"]));
					Assert.True(X.WaitForWindow("bios"));
					Assert.False(bios.HasExited);
					// Return is pressed again on each try until the bios exits within a second of
					// a press.
					Assert.True(Device.WaitFor(() => { X.Key("bios", "Return"); return bios.WaitForExit(1000); }));
				}
			}
		}
	}
}
