/*
 * Unpacks embedded resources into an application folder derived from the executable's location,
 * choosing resolution-specific variants. Main sets AppPath, then CheckResolution sets VGA, which
 * SaveEResource uses to build and strip resource names. The full path of each written file is
 * appended to a Name.install list under bin.
 */
using System;
using System.Collections.Generic;

namespace ipkg
{
    public class Install
    {
        public static string AppPath;
        public static string Name = "Calendar";

        public Install()
        {
        }

        public static void Main()
        {
            AppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Drops the last three characters of the directory, so "\App\bin" becomes "\App\",
            // leaving a trailing separator for the relative paths appended below.
            AppPath = AppPath.Substring(0, AppPath.Length - 3);
            // Must run before any resource name is built, since VGA is unset until then.
            API.CheckResolution();
            API.SaveEResource("ipkg.Calendar.sos", @"bin\");
            API.SaveEResource("ipkg.OpenNETCF.Drawing.dll", @"bin\");
            API.SaveEResource("ipkg." + API.VGA + ".Calendar." + API.VGA + ".conf", @"Applications\");
            if (System.IO.File.Exists("\\Windows\\ppt.exe"))
                API.SaveEResource("ipkg." + API.VGA + ".wm5.1010.png", @"Applications\Calendar." + API.VGA + @"\", 0, ".wm5.");
            else
                API.SaveEResource("ipkg." + API.VGA + ".1010.png", @"Applications\Calendar." + API.VGA + @"\");
            API.Remove();
        }
    }

    static partial class API
    {
        public static string VGA, XVGA, StreamReader;

        /// <summary>
        /// The target directory is created only when param is 0. Any exception silently ends the
        /// call, so a failed resource leaves neither a file nor an .install entry.
        /// </summary>
        public static void SaveEResource(String res, String path, int param = 0, String replace="")
        {
            try
            {
                if (param == 0)
                    System.IO.Directory.CreateDirectory(Install.AppPath + path);

                byte[] data;
                int bytesread = 0, read;
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(res);
                read = (int)stream.Length;
                data = new byte[stream.Length + 1];
                while (read + 1 > 0)
                {
                    int rsize = stream.Read(data, bytesread, read);
                    if (rsize == 0)
                        break;
                    bytesread += rsize;
                    read -= rsize;
                }
                stream.Close();
                if (!string.IsNullOrEmpty(replace))
                    res = res.Replace("ipkg." + API.VGA + replace, "");
                // Prefix stripping turns "ipkg.64.Calendar.64.conf" into "Calendar.64.conf"; with
                // replace ".wm5.", "ipkg.64.wm5.1010.png" is first reduced to "1010.png".
                res = res.Replace("ipkg." + API.VGA + ".", "");
                res = res.Replace("ipkg.", "");
                System.IO.FileStream fs = new System.IO.FileStream(Install.AppPath + path + res, System.IO.FileMode.Create);
                fs.Write(data, 0, bytesread);
                fs.Close();
                System.IO.StreamWriter uninstall;
                uninstall = System.IO.File.AppendText(Install.AppPath + @"bin\" + Install.Name + ".install");
                uninstall.WriteLine(Install.AppPath + path + res);
                uninstall.Close();
            }
            catch (Exception excep)
            {
            }
        }

        public static void CheckResolution()
        {
            // Widths of 480 and above select "64", and narrower screens select "32".
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width > 479)
                VGA = "64";
            else
                VGA = "32";
        }
    }
}
