/*
 * Unpacks the installer's embedded libraries, data file, executable and icons into bin, Desktop
 * and bin\Home folders under the application root. Main derives the root path, sets the icon size
 * through API.CheckResolution, extracts each resource in turn and finally calls API.Remove. Unlike
 * API.SaveEResource, extraction here always creates the folder and writes no install log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ipkg
{
    public class Install
    {
        /// <summary>
        /// Root folder ending in a separator; every target path is appended directly to it.
        /// </summary>
        public static string AppPath;
        public static string Name = "SimpleOS";
        public static void Main()
        {
            AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Drops the last three characters of the executable's folder, so a folder ending in
            // "\bin" yields its parent with the trailing backslash kept.
            AppPath = AppPath.Substring(0, AppPath.Length - 3);
            // Must run before the icon names below, because they embed API.VGA.
            API.CheckResolution();
            SaveDResource("ipkg.CSharpLibrary.dll", @"bin\");
            SaveDResource("ipkg.DeviceID.xml", @"bin\");
            SaveDResource("ipkg.reboot.exe", @"bin\");
            SaveDResource("ipkg.Microsoft.WindowsCE.Forms.dll", @"bin\");
            SaveDResource("ipkg.Microsoft.WindowsMobile.Forms.dll", @"bin\");
            SaveDResource("ipkg.System.Core.dll", @"bin\");
            SaveDResource("ipkg.System.Data.dll", @"bin\");
            SaveDResource("ipkg.System.Messaging.dll", @"bin\");
            SaveDResource("ipkg.System.Web.Services.dll", @"bin\");
            SaveDResource("ipkg.TaskManager.dll", @"bin\");
            // With VGA set to "64" or "32", this name has no size part to strip and is saved as
            // ".new.ico".
            SaveDResource("ipkg..new.ico", @"Desktop\");
            SaveDResource("ipkg." + API.VGA + ".Home.ico", @"Desktop\");
            SaveDResource("ipkg." + API.VGA + ".New Folder.ico", @"Desktop\");
            SaveDResource("ipkg." + API.VGA + ".OS Theme.ico", @"Desktop\");
            SaveDResource("ipkg." + API.VGA + ".Recycle Bin.ico", @"Desktop\");
            SaveDResource("ipkg." + API.VGA + ".____Control-_____Panel.ico", @"bin\Home\");
            SaveDResource("ipkg." + API.VGA + ".Device.ico", @"bin\Home\");
            SaveDResource("ipkg." + API.VGA + ".Power.ico", @"bin\Home\");
            SaveDResource("ipkg." + API.VGA + ".SD Card.ico", @"bin\Home\");
            API.Remove();
        }
        /// <summary>
        /// Reads one manifest resource fully, then writes it under its name with "ipkg." and the
        /// size prefix removed, overwriting any existing file.
        /// </summary>
        private static void SaveDResource(string res, string path)
        {
            try
            {

                int readl = 0, rtbyte;
                // A missing resource gives a null stream, so the next line throws and the catch
                // skips that file.
                Stream rs = Assembly.GetExecutingAssembly().GetManifestResourceStream(res);
                rtbyte = (int)rs.Length;
                byte[] results;
                results = new byte[(int)rs.Length + 1];
                while (rtbyte + 1 > 0)
                {
                    int r = rs.Read(results, readl, rtbyte);
                    if (r == 0)
                    {
                        break;
                    }
                    readl += r;
                    rtbyte -= r;
                }
                rs.Close();

                // Created only after reading, so a resource that fails to load leaves no new
                // folder.
                Directory.CreateDirectory(AppPath + path);

                res = res.Replace("ipkg." + API.VGA + ".", "");
                res = res.Replace("ipkg.", "");
                using (var fs = new FileStream(AppPath + path + res, System.IO.FileMode.Create))
                {
                    fs.Write(results, 0, readl);
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed for each file, letting Main continue with the next
                // resource.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception error = ex;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }
}
