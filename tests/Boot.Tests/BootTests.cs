/*
 * Boots a device holding the bios, the shell and two packages through SimpleOS.exe, then checks
 * the whole boot. It checks that the conf is written, an old .uninstall list is carried out and
 * removed, both packages are installed and deleted, registry values are set, and the shell
 * outlives the boot form. A second test removes both runtime markers from /Windows and expects a
 * Setup window and no conf. It puts MSCOREE2_0.dll back in a finally.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Boot.Tests
{
	public class BootTests
	{
		[Fact]
		public void BootRunsBiosUninstallsAndPackages()
		{
			Device.Windows("MSCOREE2_0.dll", true);
			// Deleting the policy key first means its later Policies value can only come from this
			// boot; false keeps a missing key from throwing.
			Registry.LocalMachine.DeleteSubKeyTree(@"Security\Policies", false);
			using (var device = new Device("SimpleOS.exe", @"bin/bios.vga", @"bin/kernel.exe", "DefaultSkin.ipkg", "SimpleOS.ipkg"))
			{
				Directory.CreateDirectory(device["Old"]);
				File.WriteAllText(device[@"Old/a.txt"], "");
				// The uninstall list names the file by its full device path, written with
				// backslashes.
				File.WriteAllLines(device[@"bin/Old.uninstall"], new[] { device.Root + @"\Old\a.txt" });

				device.Run("SimpleOS.exe");

				Assert.True(File.Exists(device[@"bin/kernel.conf"]));
				Assert.False(Directory.Exists(device["Old"]));
				Assert.False(File.Exists(device[@"bin/Old.uninstall"]));
				Assert.True(File.Exists(device[@"Desktop/Home.ico"]));
				// 167 matches the length of DefaultSkin's list in the installer tests.
				Assert.Equal(167, File.ReadAllLines(device[@"bin/DefaultSkin.install"]).Length);
				Assert.Empty(Directory.GetFiles(device.Root, "*.ipkg", SearchOption.AllDirectories));
				Assert.Equal("1", Registry.LocalMachine.OpenSubKey(@"Security\Policies").GetValue("Policies"));
				Assert.Equal("512", Registry.LocalMachine.OpenSubKey(@"drivers\sdcard\clientdrivers\SDMemory_class").GetValue("BlockTransferSize"));
				// The boot form has exited; the shell it started runs on.
				Process kernel = Process.GetProcesses().FirstOrDefault(p => Running(p, device[@"bin/kernel.exe"]));
				Assert.NotNull(kernel);
				// After two seconds the shell must still be running; it is killed here because
				// Dispose only deletes the folder.
				Thread.Sleep(2000);
				Assert.False(kernel.HasExited);
				kernel.Kill();
			}
		}

		// Whether a process runs that program (its command line names it).
		private static bool Running(Process process, string program)
		{
			try
			{
				// A process that ends between the listing and this read makes the read fail with
				// an IOException, counted as not running.
				return File.ReadAllText("/proc/" + process.Id + "/cmdline").Replace('\\', '/').Contains(program);
			}
			catch (IOException)
			{
				return false;
			}
		}

		[Fact]
		public void WithoutTheRuntimeSetupShows()
		{
			Device.Windows("MSCOREE2_0.dll", false);
			Device.Windows("MSCOREE3_5.dll", false);
			using (var device = new Device("SimpleOS.exe", @"bin/bios.vga"))
			using (var boot = device.Start("SimpleOS.exe"))
			{
				try
				{
					Assert.True(X.WaitForWindow("Setup"));
					Assert.False(File.Exists(device[@"bin/kernel.conf"]));
				}
				finally
				{
					// The boot stays at its Setup window, so it is killed here.
					boot.Kill();
					Device.Windows("MSCOREE2_0.dll", true);
				}
			}
		}
	}
}
