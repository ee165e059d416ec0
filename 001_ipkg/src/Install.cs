/*
 * Entry point: sets the install root from the assembly's folder, picks the 32 or 64 resource set
 * by screen width, then extracts one file into bin and a config plus two images under
 * Applications.
 */
using Microsoft.VisualBasic.CompilerServices;

using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;

namespace ipkg;
public class Install
{
	public static string AppPath;
	public static string Name = "ImageViewer";
	public static void Main() {
		AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		// Cuts three characters, so "C:\X\bin" becomes "C:\X\".
		AppPath = AppPath.Substring(0, AppPath.Length - 3);

		API.CheckResolution();
		API.SaveEResource("ipkg.ImageViewer.sos", @"bin\");
		API.SaveEResource("ipkg." + API.VGA + ".ImageViewer." + API.VGA + ".conf", @"Applications\");
		API.SaveEResource("ipkg." + API.VGA + ".1010.gif", @"Applications\ImageViewer." + API.VGA + @"\");
		API.SaveEResource("ipkg." + API.VGA + ".1011.gif", @"Applications\ImageViewer." + API.VGA + @"\");

		API.Remove();
	}
}
