/*
 * Extracts embedded assembly resources to files under the install folder and records each written
 * path in an install log, choosing icon names by screen width. CheckResolution must run before
 * SaveEResource, because VGA selects and strips the size-specific part of resource names.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Forms;

namespace ipkg
{
    [StandardModule]
    internal sealed partial class API
    {

        /// <summary>
        /// Holds "64" or "32" once CheckResolution has run, and null before that.
        /// </summary>
        public static string VGA;
        public static string XVGA;

        public static string StreamReader;

        public static void SaveEResource(string res, string path, int param = 0, string replace = "")
        {
            try
            {
                // Any nonzero param skips creating the target folder, which must then already
                // exist.
                if (param == 0)
                {
                    Directory.CreateDirectory(Install.AppPath + path);
                }

                int readl = 0, rtbyte;
                byte[] results;
                using (System.IO.Stream rs = Assembly.GetExecutingAssembly().GetManifestResourceStream(res))
                {
                    rtbyte = (int)rs.Length;
                    results = new byte[(int)rs.Length + 1];
                    // The buffer has one spare byte. Read returns 0 once rtbyte reaches 0, which
                    // ends the loop, so readl finishes equal to the resource length.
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
                }

                if (!string.IsNullOrEmpty(replace))
                {
                    res = res.Replace("ipkg." + VGA + replace, "");
                }

                // With VGA "64", "ipkg.64.Home.ico" becomes "Home.ico". Names without the size
                // part only lose "ipkg.".
                res = res.Replace("ipkg." + VGA + ".", "");
                res = res.Replace("ipkg.", "");
                using (var fs = new FileStream(Install.AppPath + path + res, FileMode.Create))
                {
                    fs.Write(results, 0, readl);
                    fs.Close();
                }

                // Runs only after a successful write, appending the full file path to
                // bin\SimpleOS.install under AppPath while Install.Name is unchanged.
                var sw = File.AppendText(Install.AppPath + "bin\\" + Install.Name + ".install");
                sw.WriteLine(Install.AppPath + path + res);
                sw.Close();
            }
            catch (Exception ex)
            {
                // Any failure is recorded and then cleared, so the method returns silently and
                // later calls still run.
                ProjectData.SetProjectError(ex);
                Exception error = ex;
                ProjectData.ClearProjectError();
            }
        }

        public static void CheckResolution()
        {
            // A working area 480 pixels or wider selects the 64 icon set.
            if (Screen.PrimaryScreen.WorkingArea.Width > 479)
                VGA = "64";
            else
                VGA = "32";
        }
    }
}
