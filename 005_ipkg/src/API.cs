/*
 * Extracts resources embedded in the running assembly to disk below Install.AppPath and logs each
 * written path to a per-package list file. It also reads single values from key=value files and
 * picks a screen-size tag. CheckResolution must run before SaveEResource, because resource names
 * and the stripping of name prefixes both use VGA.
 */
namespace ipkg {
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed partial class API {
        
        /// <summary>
        /// Null until CheckResolution sets it to "64" or "32"; used as the resolution segment of
        /// resource names.
        /// </summary>
        public static string VGA;
        
        public static string XVGA;
        
        public static string StreamReader;
        
        /// <summary>
        /// Only param 0 creates the target folder. Any exception, such as a missing resource, ends
        /// the call silently and skips the steps after it.
        /// </summary>
        public static void SaveEResource(string res, string path, int param = 0, string replace = "") {
            try {
                if ((param == 0)) {
                    System.IO.Directory.CreateDirectory((Install.AppPath + path));
                }
    
                byte[] bytes;
                System.IO.FileStream fs;
                int count = 0;
                int currPos;
                int r;
                using (global::System.IO.Stream strm = global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(res)) {
                    currPos = (int)strm.Length;
                    // Create a new byte() using the length of the Resource as the size
                    bytes = new byte[(((int)(strm.Length) + 1))];
                    // Reads until Read returns 0. Once currPos reaches 0, a zero-length read
                    // returns 0 and the loop breaks.
                    while ((currPos + 1) > 0) {
                        r = strm.Read(bytes, count, currPos);
                        // dosyanın sonuna geldik
                        if ((r == 0)) {
                            break;
                        }
                        // Toplam okuduğumuz 
                        count = (count + r);
                        currPos = (currPos - r);
                    }
                }

                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(replace, "", false) != 0) {
                    res = res.Replace((("ipkg." + VGA) 
                                    + replace), "");
                }
    
                // Without a custom prefix, "ipkg.64.SimpleMail.ico" becomes "SimpleMail.ico" and
                // "ipkg.nsoftware.IPWorksSSLCF.Pops.dll" becomes
                // "nsoftware.IPWorksSSLCF.Pops.dll".
                res = res.Replace((("ipkg." + VGA) 
                                + "."), "");
                res = res.Replace("ipkg.", "");
                // Now create a FileStream that will write the file out to the file system;
                using (fs = new System.IO.FileStream((Install.AppPath + (path + res)), System.IO.FileMode.Create)) {
                    fs.Write(bytes, 0, count);
                    fs.Close();
                }
                // Appends the full target path to bin\<Name>.install, one line per extracted file.
                using (global::System.IO.StreamWriter sw = global::System.IO.File.AppendText((Install.AppPath + ("bin\\" + (Install.Name + ".install"))))) {
                    sw.WriteLine((Install.AppPath + (path + res)));
                    sw.Close();
                }
            }
            catch (global::System.Exception) {
            }
        }
        
        /// <summary>
        /// The value after "key=" on the file's line for that key; "" when the file has none.
        /// </summary>
        public static string ReadFromINI(string file, string key) {
            string value = "";
            // A missing file throws here, and nothing in this method catches it.
            global::System.IO.StreamReader reader = new global::System.IO.StreamReader(file);
            string line = reader.ReadLine();
            while ((line != null)) {
                // The match is case-sensitive and anchored at the line start, and the first
                // matching line wins.
                if (line.StartsWith((key + "="))) {
                    value = line.Substring((key.Length + 1));
                    break;
                }
                line = reader.ReadLine();
            }
            reader.Close();
            return value;
        }
        
        public static void CheckResolution() {
            // A width of 480 or more gives "64", so a 240-pixel-wide screen gets "32".
            if ((global::System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width > 479)) {
                // vga and xvga
                VGA = "64";
            }
            else {
                // qvga
                VGA = "32";
            }
        }
    }
}
