using System.IO;
using Xunit;

namespace Boot.Tests
{
	public class BiosTests
	{
		private static string[] Run(Device device)
		{
			using (var bios = device.Start(@"bin/bios.vga"))
			{
				Assert.True(bios.WaitForExit(60000));
			}
			return File.ReadAllLines(device[@"bin/kernel.conf"]);
		}

		[Fact]
		public void FirstRunWritesDefaults()
		{
			using (var device = new Device(@"bin/bios.vga"))
			{
				Assert.Equal(new[] { "Build=2", "Welcome=1", "Skin=default.64.conf", @"Keyboard=en\black\" }, Run(device));
			}
		}

		[Fact]
		public void GoodConfIsLeftAlone()
		{
			using (var device = new Device(@"bin/bios.vga"))
			{
				File.WriteAllLines(device[@"bin/kernel.conf"], new[] { "Welcome=0", "Skin=mine.64.conf" });
				Assert.Equal(new[] { "Welcome=0", "Skin=mine.64.conf" }, Run(device));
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
					X.Key("bios", "Return");
					Assert.True(bios.WaitForExit(30000));
				}
			}
		}
	}
}
