/*
 * Extracts embedded assembly resources into folders under Install.AppPath and appends each written
 * file's path to an install list, with CheckResolution choosing the VGA value that SaveEResource
 * strips from resource names. Call CheckResolution before extracting so that this prefix matches.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ipkg
{
	[StandardModule]
	internal sealed partial class API
	{
		public static string VGA;

		public static string XVGA;

		public static string StreamReader;

		public static StreamWriter objWriter;

		public static void SaveEResource(string res, string path, int param = 0)
		{
			try
			{
				// With param 1, nothing is extracted when the target folder is missing; otherwise
				// the folder is created first.
				if (!Directory.Exists(Install.AppPath + path) & param == 1)
				{
					return;
				}
				Directory.CreateDirectory(Install.AppPath + path);
				int offset = 0;
				Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(res);
				int remaining = checked((int)resourceStream.Length);
				byte[] buffer = new byte[checked((int)resourceStream.Length + 1)];
				while (remaining + 1 > 0)
				{
					// Reads until Read returns 0, so offset ends as the count of bytes actually
					// read.
					int bytesRead = resourceStream.Read(buffer, offset, remaining);
					if (bytesRead == 0)
					{
						break;
					}
					checked
					{
						offset += bytesRead;
						remaining -= bytesRead;
					}
				}
				resourceStream.Close();
				// For example, "ipkg.64.a.dll" becomes "a.dll" when VGA is "64".
				res = res.Replace("ipkg." + API.VGA + ".", "");
				res = res.Replace("ipkg.", "");
				FileStream fileStream = new FileStream(Install.AppPath + path + res, FileMode.Create);
				fileStream.Write(buffer, 0, offset);
				fileStream.Close();
				// Each extracted path becomes one line in bin\<Name>.install.
				objWriter = File.AppendText(Install.AppPath + "bin\\" + Install.Name + ".install");
				objWriter.WriteLine(Install.AppPath + path + res);
				objWriter.Close();
			}
			catch (Exception ex)
			{
				// Any failure is cleared without being reported.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		public static void CheckResolution()
		{
			// A width above 479 pixels selects "64", otherwise "32".
			if (Screen.PrimaryScreen.WorkingArea.Width > 479)
			{
				API.VGA = Conversions.ToString(64);
				return;
			}
			API.VGA = Conversions.ToString(32);
		}
	}
}
