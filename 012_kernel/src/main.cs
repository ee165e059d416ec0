/*
 * Shared static state and helpers for a desktop shell. LoadSettings reads the screen size and the
 * key=value files bin\kernel.conf and Art\<skin>.conf through ReadFromINI, then fills the image
 * paths, the hit regions x/y/xx/yy, the colours and the background bitmap. XYTopology then tests
 * points against those regions. AppPath must be set, ending in a backslash, before LoadSettings
 * runs, since every path is built by joining strings onto it.
 */
namespace kernel
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Desktop
    {
        /// <summary>
        /// The three arrays below hold 21 entries each, so valid indexes run from 0 to 20.
        /// </summary>
        public static int IconArray = 0;
        public static string[] IconText = new string[21];
        public static string[] IconShell = new string[21];
        public static string[] IconKey = new string[21];
    }
    public class API
    {
        public static bool QVGA;
        public static System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
        public static System.Drawing.Imaging.ImageAttributes m_mattr = new System.Drawing.Imaging.ImageAttributes();
        /// <summary>
        /// A P/Invoke to CreateProcess in coredll.dll. As with the Win32 call, a nonzero result
        /// means success, and SetLastError lets Marshal.GetLastWin32Error report the cause of a
        /// zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll.Dll", EntryPoint = "CreateProcess", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int CreateProcess([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strImageName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strCmdLine, System.IntPtr pProcessAttributes, System.IntPtr pThreadAttributes, int bInheritsHandle, int dwCreationFlags, System.IntPtr pEnvironment, System.IntPtr pCurrentDir, byte[] bArray, ProcessInfo oProc);
        public static string[] img_stt = new string[1];
        public static string[] img_frm = new string[1];
        public static System.Drawing.Color[] TColor = new System.Drawing.Color[4];
        /// <summary>
        /// These arrays have one element until LoadSettings replaces all four with 31-element
        /// arrays. A region n is the box from (x[n], y[n]) to (xx[n], yy[n]).
        /// </summary>
        public static int[] x = new int[1];
        public static int[] y = new int[1];
        public static int[] xx = new int[1];
        public static int[] yy = new int[1];
        /// <summary>
        /// This regex splits the "x,y,xx,yy" and "r,g,b" values that LoadSettings reads.
        /// </summary>
        public static System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(",");
        public static string ConsoleShell = "root@localhost >";
        public static string DirObject = "\\";
        public static string FileObject;
        public static string BackObject;
        public static string ForwardObject;
        public static string SelectedIcons;
        public static string TrashText = "Корзина";
        public static string ActiveTray = "";
        public static string StreamWriter;
        public static string StreamReader;
        /// <summary>
        /// The comparisons are strict, so points on the edge are outside. For region 10,20,50,60,
        /// the point (10,30) gives false and (11,30) gives true. An all-zero region can never
        /// match. n must lie within the arrays, or an index exception is thrown. The ref arguments
        /// are only read.
        /// </summary>
        public static bool XYTopology(ref int x, ref int y, ref int n)
        {
            if (x > API.x[n] & x < xx[n] & (y > API.y[n] & y < yy[n]))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// This strips text up to and including each occurrence of cut, and stops when none is
        /// left. For a one-character cut, the result is the text after the last occurrence:
        /// "image/png" with "/" gives "png", and "a.b.c" with "." gives "c".
        /// </summary>
        public static string MIME(string _mime, string cut)
        {
            while (Microsoft.VisualBasic.Strings.InStr(_mime, cut) != 0)
                _mime = _mime.ToString().Substring(_mime.ToString().IndexOf(cut) + 1, _mime.ToString().Length - _mime.ToString().IndexOf(cut) - 1);
            return _mime;
        }
        /// <summary>
        /// The log goes to Debug.txt at the file-system root. WriteLine adds its own line break
        /// after the "\r\n", so each entry is followed by a blank line. Any failure is reported
        /// with a "LOG error" message box, not thrown.
        /// </summary>
        public static void WriteLog(string _t)
        {
            try
            {
                string Log = "\\Debug.txt";
                System.IO.StreamWriter st_wr = System.IO.File.AppendText(Log);
                st_wr.WriteLine(_t + "\r\n");
                st_wr.Close();
            }
            catch (System.Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                System.Exception tex = ex;
                Microsoft.VisualBasic.Interaction.MsgBox("LOG error");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return;
        }
        public static void DebugOS(string t) => System.Windows.Forms.MessageBox.Show(t);
        /// <summary>
        /// The value after "key=" on the file's first line for that key, "" when the file or the
        /// key is missing.
        /// </summary>
        public static string ReadFromINI(string file, string key)
        {
            // Matching is ordinal and nothing is trimmed, so "skin=" or "Skin =" does not match
            // the key Skin. Read errors are swallowed, so the caller gets "".
            try
            {
                foreach (string line in System.IO.File.ReadAllLines(file))
                {
                    if (line.StartsWith(key + "=", System.StringComparison.Ordinal))
                    {
                        return line.Substring(key.Length + 1);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return "";
        }
        /// <summary>
        /// Writes "Key=Value" over that key's line, or appends it when the file has none.
        /// </summary>
        public static void SaveToINI(string file, string entry)
        {
            // The key keeps its "=", so an entry "Skin=x" replaces a line "Skin=..." but not
            // "SkinColor=...". Only the first matching line is replaced. A missing file starts as
            // an empty list and is created by WriteAllLines.
            string key = entry.Substring(0, entry.IndexOf("=") + 1);
            var lines = new System.Collections.Generic.List<string>();
            if (System.IO.File.Exists(file))
            {
                lines.AddRange(System.IO.File.ReadAllLines(file));
            }
            int n = lines.FindIndex(line => line.StartsWith(key, System.StringComparison.Ordinal));
            if (n < 0)
            {
                lines.Add(entry);
            }
            else
            {
                lines[n] = entry;
            }
            System.IO.File.WriteAllLines(file, lines.ToArray());
        }
        /// <summary>
        /// Sets what the shell reads before the desktop is built: the screen, bin\kernel.conf
        /// (Skin, Welcome) and the skin's Art\&lt;skin&gt;.conf, whose images (sttN, frmN,
        /// desktop) lie under ARTPath, regions posN are "x,y,xx,yy" and colours colorN "r,g,b".
        /// </summary>
        public static void LoadSettings()
        {
            ScreenX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            ScreenY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            // Screens 480 or more wide take the "64" art, smaller ones the "32" (QVGA) art.
            img_res = ScreenX > 479 ? "64" : "32";
            QVGA = Microsoft.VisualBasic.CompilerServices.Operators.CompareString(img_res, "32", false) == 0;
            MaxFormW = ScreenX - 20;
            // The height over 1.6 is rounded to an int. A 640-pixel-high screen gives 400, and a
            // 320 one gives 200.
            MaxFormH = (int)System.Math.Round(ScreenY / 1.6);
            img_load = ReadFromINI(AppPath + "bin\\kernel.conf", "Skin");
            // Val turns a missing or non-numeric Welcome value into 0.
            welcome1 = (int)Microsoft.VisualBasic.Conversion.Val(ReadFromINI(AppPath + "bin\\kernel.conf", "Welcome"));
            // For Skin=blue.conf, the images come from AppPath + "Art\blue\" and the keys from
            // AppPath + "Art\blue.conf".
            ARTPath = AppPath + "Art\\" + img_load.Replace(".conf", "") + "\\";
            ico_load = ARTPath + "ico\\";
            string conf = AppPath + "Art\\" + img_load;
            img_stt = new string[14];
            img_frm = new string[16];
            for (int n = 0; n < img_stt.Length; n++)
            {
                // A missing sttN or frmN key leaves the entry as ARTPath alone, because
                // ReadFromINI returns "".
                img_stt[n] = ARTPath + ReadFromINI(conf, "stt" + n);
            }
            for (int n = 0; n < img_frm.Length; n++)
            {
                img_frm[n] = ARTPath + ReadFromINI(conf, "frm" + n);
            }
            x = new int[31];
            y = new int[31];
            xx = new int[31];
            yy = new int[31];
            for (int n = 0; n < x.Length; n++)
            {
                string[] pos = r.Split(ReadFromINI(conf, "pos" + n));
                // The new arrays start at zero, so a posN that is missing or not four parts leaves
                // an all-zero region, which XYTopology never hits. A non-numeric part makes
                // ToInteger throw out of LoadSettings.
                if (pos.Length == 4)
                {
                    x[n] = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(pos[0]);
                    y[n] = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(pos[1]);
                    xx[n] = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(pos[2]);
                    yy[n] = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(pos[3]);
                }
            }
            // TColor is not reallocated, so a colorN without three parts keeps its earlier value.
            // A component outside 0–255 makes FromArgb throw.
            for (int n = 0; n < TColor.Length; n++)
            {
                string[] rgb = r.Split(ReadFromINI(conf, "color" + n));
                if (rgb.Length == 3)
                {
                    TColor[n] = System.Drawing.Color.FromArgb(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(rgb[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(rgb[1]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(rgb[2]));
                }
            }
            DesktopBitmap = ARTPath + ReadFromINI(conf, "desktop");
            // The Bitmap constructor throws when the desktop image is missing, so LoadSettings
            // fails at this last step.
            backgroundImage = new System.Drawing.Bitmap(DesktopBitmap);
        }
        public static string OpenForm = "";
        public static string AppPath = "";
        public static string ARTPath = "";
        public static string DesktopBitmap = "";
        public static System.Drawing.Image backgroundImage;
        public static int ScreenY;
        public static int ScreenX;
        public static int LocationX;
        public static int LocationY;
        public static System.Drawing.Font FontSize = new System.Drawing.Font("Arial", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        public static System.Drawing.Font FontSize2 = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        public static string img_load;
        public static string img_res;
        public static string ico_load;
        public static int welcome1;
        public static int ico_lock;
        public static int ico_desktop;
        public static int MaxFormW;
        public static int MaxFormH;
        public static string OS = "MINIMALj 0.63c";
        public static int SY = 33;
        public static int intTbar = 10;
        public static int intIbar;
    }
    public class ProcessInfo
    {
        public static int Process;
        public static int Thread;
        public static int ProcessID;
        public static int ThreadID;
    }
}
