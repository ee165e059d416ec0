// Stand-in for the device's reboot tool (bin\reboot.exe): the device starts again from its start
// program, the boot form SimpleOS.exe at the device root, which boots the shell anew. The rest of a
// reset is left out: the shell that asks for it ends itself.
using System.Diagnostics;
using System.IO;
using System.Reflection;

static class Reboot
{
	static void Main()
	{
		string root = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
		var boot = new ProcessStartInfo("mono", "\"" + Path.Combine(root, "SimpleOS.exe") + "\"") { UseShellExecute = false };
		Process.Start(boot);
	}
}
