using System.Drawing;
using System.IO;
using System.Linq;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// The menu a long press on the desktop pops.
	public class DesktopMenuTests
	{
		// The wizard (100.png, 300x260, under its title bar): the icon box opens the picker, whose
		// fifth icon (second row) comes back; Next, then a name and a target, then OK puts the icon
		// where the wizard stood and writes its .ico. A second icon finds room too.
		[Fact]
		public void NewIconWizardAddsThePickedIcon()
		{
			using (var desk = Desktop.Start())
			{
				foreach (string name in new[] { "Notes", "Mail" })
				{
					Display.Menu(300, 100, Desktop.NewIcon);
					Rectangle wizard = Display.WaitFor(r => r.Size == new Size(300, 284));
					Display.Click(wizard.X + 101, wizard.Y + 71);
					Rectangle picker = Display.WaitFor(r => r.Location == wizard.Location && r.Height > wizard.Height);
					Display.Click(picker.X + 128, picker.Y + 24 + 128);
					Assert.True(Device.WaitFor(() => !Desktop.Shown(picker)));
					Display.Click(wizard.X + 20, wizard.Y + 200);
					Display.Click(wizard.X + 120, wizard.Y + 118);
					X.Run("type " + name);
					X.Run("key Tab type Home");
					Display.Click(wizard.X + 20, wizard.Y + 200);
					Assert.True(Desktop.Answer());
					Assert.True(Device.WaitFor(() => !Desktop.Shown(wizard) && Display.Windows().Any(r => r.Location == wizard.Location)));
					string picked = new DirectoryInfo(desk.Device["Art/default.64/ico"]).GetFiles()[4].Name;
					Assert.Equal("Icon=" + picked + ";Key=Home;X=" + wizard.X + ";Y=" + wizard.Y + ";Shell=Plugin", Desktop.Ini(desk, "Desktop/" + name + ".ico"));
				}
			}
		}

		// bin\reboot.exe is started and the shell ends.
		[Fact]
		public void BootSimpleOSRunsReboot()
		{
			using (var desk = Desktop.Start(prepare: d => d.Build("bin/reboot.exe",
				"class P { static void Main() { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"rebooted\", \"\"); } }")))
			{
				Display.Menu(300, 100, Desktop.BootSimpleOS);
				Assert.True(Device.WaitFor(() => File.Exists(desk.Device["bin/rebooted"]) && desk.Shell.HasExited));
			}
		}

		// Credits.png (240x300) under its title bar.
		[Fact]
		public void AboutOpens()
		{
			using (var desk = Desktop.Start())
			{
				Display.Menu(300, 100, Desktop.About);
				Assert.NotEqual(Rectangle.Empty, Display.WaitFor(r => r.Size == new Size(240, 324)));
			}
		}
	}
}
