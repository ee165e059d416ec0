// Stand-in for the device's own \Windows\Beam.exe, which sends the file named on its command line
// to a device in infrared range. This machine has no infrared port: the file goes nowhere, and a
// box titled "Beam <file name>" says so.
using System.IO;
using System.Windows.Forms;

static class Beam
{
	static void Main(string[] args)
	{
		string file = args.Length > 0 ? args[0] : "";
		string name = file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1);
		string size = File.Exists(file) ? new FileInfo(file).Length + " bytes" : "not found";
		MessageBox.Show(file + " (" + size + "): no device in infrared range to receive it.", "Beam " + name);
	}
}
