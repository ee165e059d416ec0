/*
 * Copies resources embedded in the assembly to files under the install root and logs each copied
 * path. SaveEResource reads a whole resource into memory, strips prefixes from its name to form
 * the file name, writes the file and appends its full path to bin\<Name>.install. CheckResolution
 * must run first, because the stripping uses the VGA value it sets.
 */
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;

namespace ipkg;
[StandardModule]
internal sealed partial class API
{
	public static string VGA;
	public static string XVGA;
	public static string StreamReader;
	public static void SaveEResource(string res, string path, int param = 0, string replace = "")
	{
		try
		{
			if (param == 0) Directory.CreateDirectory(Install.AppPath + path);

			int bytesLeft = 0,
				i = 0;
			byte[] data = null;
			
			using Stream ResFileStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(res);

			bytesLeft = checked((int)ResFileStream.Length);
			data = new byte[(int)(ResFileStream.Length + 1L)];
			
			// Once bytesLeft reaches 0, the next Read asks for zero bytes and returns 0, which
			// ends the loop; i then holds the count of bytes read.
			while (bytesLeft + 1 > 0)
			{
				int bytesRead = ResFileStream.Read(data, i, bytesLeft);
				if (bytesRead == 0)
				{
					break;
				}
				var newOffset = checked(i + bytesRead);
				i = newOffset;
				var newBytesLeft = checked(bytesLeft - bytesRead);
				bytesLeft = newBytesLeft;
			}

			if (Operators.CompareString(replace, "", false) != 0)
				res = res.Replace("ipkg." + VGA + replace, "");
			// With VGA "64", "ipkg.64.ImageViewer.64.conf" becomes "ImageViewer.64.conf".
			res = res.Replace("ipkg." + VGA + ".", "");
			res = res.Replace("ipkg.", "");
			using FileStream fileStream = new FileStream(Install.AppPath + path + res, FileMode.Create);
			fileStream.Write(data, 0, i);
			fileStream.Close();
			using StreamWriter s = File.AppendText(Install.AppPath + @"bin\" + Install.Name + ".install");
			s.WriteLine(Install.AppPath + path + res);
			s.Close();
		}
		catch (Exception exception)
		{
			ProjectData.SetProjectError(exception);
			Exception ex = exception;
			ProjectData.ClearProjectError();
		}
	}
	public static void CheckResolution()
	{
		if (Screen.PrimaryScreen.WorkingArea.Width > 479)
			VGA = "64";
		else
			VGA = "32";
	}
}
