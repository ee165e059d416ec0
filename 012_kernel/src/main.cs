namespace kernel
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Desktop
    {
        public static int IconArray = 0;
        /// <summary>
        /// These three arrays are parallel by icon index and have 21 slots, indices 0 to 20.
        /// </summary>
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
        /// ExactSpelling with the Ansi charset binds to the coredll export named exactly
        /// CreateProcess.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll.Dll", EntryPoint = "CreateProcess", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int CreateProcess([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strImageName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strCmdLine, System.IntPtr pProcessAttributes, System.IntPtr pThreadAttributes, int bInheritsHandle, int dwCreationFlags, System.IntPtr pEnvironment, System.IntPtr pCurrentDir, byte[] bArray, ProcessInfo oProc);
        public static string[] img_stt = new string[1];
        public static string[] img_frm = new string[1];
        public static System.Drawing.Color[] TColor = new System.Drawing.Color[4];
        /// <summary>
        /// x, y, xx and yy are parallel, with one region per index. Resize all four together or
        /// XYTopology can index past one of them.
        /// </summary>
        public static int[] x = new int[1];
        public static int[] y = new int[1];
        public static int[] xx = new int[1];
        public static int[] yy = new int[1];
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
        public static bool XYTopology(ref int x, ref int y, ref int n)
        {
            // The bounds are strict, so a tap exactly on an edge falls outside. n must be a valid
            // index into all four region arrays.
            if (x > API.x[n] & x < xx[n] & (y > API.y[n] & y < yy[n]))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static string MIME(string _mime, string cut)
        {
            // Each pass drops everything up to and including the first character of the first
            // match, so with a one-character marker the loop ends at the text after the last one.
            // For example, MIME("\Windows\app.exe", "\") returns "app.exe". Text without the
            // marker comes back unchanged.
            while (Microsoft.VisualBasic.Strings.InStr(_mime, cut) != 0)
                _mime = _mime.ToString().Substring(_mime.ToString().IndexOf(cut) + 1, _mime.ToString().Length - _mime.ToString().IndexOf(cut) - 1);
            return _mime;
        }
        public static void WriteLog(string _t)
        {
            try
            {
                string Log = "\\Debug.txt";
                System.IO.StreamWriter st_wr = System.IO.File.AppendText(Log);
                // WriteLine already ends the line, so the extra "\r\n" leaves a blank line after
                // each entry.
                st_wr.WriteLine(_t + "\r\n");
                st_wr.Close();
            }
            catch (System.Exception ex)
            {
                // A failed write only shows a message box, and the error never reaches the caller.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                System.Exception tex = ex;
                Microsoft.VisualBasic.Interaction.MsgBox("LOG error");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return;
        }
        public static void DebugOS(string t) => System.Windows.Forms.MessageBox.Show(t);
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
