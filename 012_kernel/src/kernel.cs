/*
 * Runs a full-screen desktop shell. Main loads settings and plugins, then shows the form, whose
 * constructor builds the start button, the taskbar, an optional welcome form with a balloon, the
 * internal taskbar, the icons read from .ico settings files and one desktop gadget plugin. Icons
 * are Icon1 controls kept in ico with one spare slot at the end, and their handlers act on the
 * icon at Desktop.IconArray rather than the sender. A held press counted by Timer1 pops one shared
 * context menu, rebuilt for the desktop or an icon, whose items are dispatched by their text.
 * CloseINIObj is the common close step that finishes a rename and removes the start menu and
 * programs list, and kernel_Resize lays out the bars, with a different layout when API.OS is
 * "mac".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace kernel
{
    /// <summary>
    /// Summary description for kernel.
    /// </summary>

    public partial class kernel : System.Windows.Forms.Form
    {
        

        /// <summary>
        /// Main assigns this before the form is built, because AddGadgets in the constructor reads
        /// it; RunPlugin and AddGadgets match against each entry's ClassName.
        /// </summary>
        public static PluginServices.AvailablePlugin[] Plugins;
        /// <summary>
        /// Holds the gadget added by AddGadgets, which adds at most one per call.
        /// </summary>
        public Control extControl;
        public global::kernel.VBLibrary.Cursor2 myCursor2;
        /// <summary>
        /// Desktop icons by slot; slot n pairs with Desktop.IconText[n] in CloseINIObj, and the
        /// array is kept one longer than i so the next icon always finds a free slot.
        /// </summary>
        public Icon1[] ico;
        /// <summary>
        /// One menu shared by the desktop and icon pop-ups; each popup method clears and refills it
        /// before Timer1_Tick shows it.
        /// </summary>
        private ContextMenu m_menu;
        public global::kernel.VBLibrary.Baloon1 myBaloon;
        public InternalTaskBar InternalTSKbar;
        [System.Runtime.CompilerServices.AccessedThroughProperty("myStart")]
        private Start _myStart;
        [System.Runtime.CompilerServices.AccessedThroughProperty("myTaskBar")]
        private TaskBar1 _myTaskBar;
        [System.Runtime.CompilerServices.AccessedThroughProperty("myStartMenu")]
        private StartMenu1 _myStartMenu;
        /// <summary>
        /// Null while the programs list is closed; myStartMenu_MouseMove builds it once per opening
        /// and CloseINIObj removes it and sets it back to null.
        /// </summary>
        private ProgramFiles1 myProgramFiles;
        /// <summary>
        /// Ticks counted by Timer1_Tick during a press; zero means no hold is being counted, which
        /// the mouse-down handlers check before starting the timer.
        /// </summary>
        public int MouseState;
        /// <summary>
        /// The next free slot in ico: the count of icons added.
        /// </summary>
        public int i;
        [System.Runtime.CompilerServices.AccessedThroughProperty("myWindow1")]
        private Window1 _myWindow1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("InputPanel1")]
        private Microsoft.WindowsCE.Forms.InputPanel _InputPanel1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Time")]
        private System.Windows.Forms.Timer _Time;
        // Constants For QueryDeviceID
        private const int ERROR_NOT_SUPPORTED = 50;
        // Windows CE Error Num
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        // Windows CE Error Num
        // PInvoke for KernelIoControl
        [System.Runtime.InteropServices.DllImport("CoreDll.dll", EntryPoint = "KernelIoControl", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        // Define our IOCTL code
        private static int METHOD_BUFFERED = 0;
        private static int FILE_ANY_ACCESS = 0;
        private static int FILE_DEVICE_HAL = 257;

        /// <summary>
        /// Packed in the Windows CTL_CODE layout: device type times 65536, access times 16384, then
        /// ORed with 84 and the transfer method.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID = (65536 * FILE_DEVICE_HAL | 16384 * FILE_ANY_ACCESS | 84 | METHOD_BUFFERED);

        /// <summary>
        /// The setter moves the Click handler from the old button to the new one, so assigning null
        /// leaves no handler attached.
        /// </summary>
        public virtual Start myStart
        {
            get { return _myStart; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_myStart != null)
                {
                    _myStart.Click -= MyStart_Click;
                }

                _myStart = value;
                if (_myStart != null)
                {
                    _myStart.Click += MyStart_Click;
                }
            }
        }

        private TaskBar1 myTaskBar
        {
            get { return _myTaskBar; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_myTaskBar != null)
                {
                    _myTaskBar.Click -= myTaskBar_Click;
                }

                _myTaskBar = value;
                if (_myTaskBar != null)
                {
                    _myTaskBar.Click += myTaskBar_Click;
                }
            }
        }

        /// <summary>
        /// Setting this to null, as CloseINIObj does, detaches myStartMenu_MouseMove from the
        /// removed menu; MyStart_Click treats null as closed.
        /// </summary>
        private StartMenu1 myStartMenu
        {
            get { return _myStartMenu; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_myStartMenu != null)
                {
                    _myStartMenu.MouseMove -= myStartMenu_MouseMove;
                }

                _myStartMenu = value;
                if (_myStartMenu != null)
                {
                    _myStartMenu.MouseMove += myStartMenu_MouseMove;
                }
            }
        }

        public virtual Window1 myWindow1
        {
            get { return _myWindow1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _myWindow1 = value;
            }
        }

        public virtual Microsoft.WindowsCE.Forms.InputPanel InputPanel1
        {
            get { return _InputPanel1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _InputPanel1 = value;
            }
        }

        /// <summary>
        /// Assigned in InitializeComponent, which hooks Timer1_Tick through this setter; the
        /// Interval is left at the Timer default of 100 ms.
        /// </summary>
        public virtual System.Windows.Forms.Timer Timer1
        {
            get { return _Timer1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= Timer1_Tick;
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += Timer1_Tick;
                }
            }
        }

        internal virtual System.Windows.Forms.Timer Time
        {
            get { return _Time; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Time = value;
            }
        }

        /// <summary>
        /// Creates the input panel and Timer1 before the constructor adds the controls whose
        /// handlers use them.
        /// </summary>
        private void InitializeComponent()
        {
            this.InputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.Timer1 = new System.Windows.Forms.Timer();
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.WindowState = FormWindowState.Maximized;
        }

        public kernel()
        {
            this.MouseDown += kernel_MouseDown;
            this.MouseUp += kernel_MouseUp;
            this.Resize += kernel_Resize;

            // One empty slot to start with, matching i at zero.
            this.ico = new Icon1[1];
            API api = new API();
            this.InitializeComponent();
            // Start's constructor sets API.intTbar and API.SY, which RunMyPDA and kernel_Resize
            // read later.
            this.myStart = new Start();
            this.m_menu = new ContextMenu();
            this.myTaskBar = new TaskBar1();
            // Built here but only added to the form by RunMyPDA.
            this.myWindow1 = new Window1(API.MaxFormW, API.MaxFormH, "\\Home", 0);
            this.Controls.Add(this.myTaskBar);
            this.Controls.Add(this.myStart);
            // The welcome form is centered 32 pixels above the screen middle. The balloon goes at
            // x 10 with its bottom edge on the start button's top, so a 320-high screen, 26-high
            // button and 60-high balloon give y 234.
            if (API.welcome1 == 1)
            {
                var w1 = new WelcomeForm();
                this.myBaloon = new global::kernel.VBLibrary.Baloon1("Click here to start" + Constants.vbCrLf + "If you have skills in VB.NET or C#" + Constants.vbCrLf + "visit http://www.os-project.example", 2014);
                w1.Location = new Point((int)Math.Round(API.ScreenX / 2d - w1.Width / 2d), (int)Math.Round(API.ScreenY / 2d - w1.Height / 2d - 32d));
                this.Controls.Add(this.myBaloon);
                this.Controls.Add(w1);
                this.myBaloon.Location = new Point(10, API.ScreenY - this.myStart.Height - this.myBaloon.Height);
            }

            this.InternalTSKbar = new InternalTaskBar();
            this.Controls.Add(this.InternalTSKbar);
            // Icons are added before AddGadgets, and the gadget is sent to the back, so icons stay
            // drawn over it.
            this.ReadDesktopIcons();
            this.AddGadgets();
        }

        private void AddGadgets()
        {
            // If Plugins is null, the assembly fails to load, or the Text holds fewer than four
            // numbers, the exception ends in the empty catch and no gadget is added.
            try
            {
                int limit = Plugins.Length - 1;
                for (int i = 0; i <= limit; i++)
                {
                    // Any class name containing Plugin.Desktop, with that case, matches; only the
                    // first match is added, because of the return below.
                    if (Strings.InStr(Plugins[i].ClassName, "Plugin.Desktop", CompareMethod.Binary) != 0)
                    {
                        var asm = System.Reflection.Assembly.LoadFrom(Plugins[i].AssemblyPath);
                        this.extControl = (Control)asm.CreateInstance(Plugins[i].ClassName);
                        this.extControl.Name = API.DesktopBitmap;
                        // The gadget's Text carries its bounds as width,height,x,y, so
                        // "200,120,10,40" gives a 200 by 120 control at (10, 40).
                        string[] textsize = this.extControl.Text.Split(',');
                        this.extControl.Size = new Size(Conversions.ToInteger(textsize[0]), Conversions.ToInteger(textsize[1]));
                        this.extControl.Location = new Point(Conversions.ToInteger(textsize[2]), Conversions.ToInteger(textsize[3]));
                        this.Controls.Add(this.extControl);
                        this.extControl.SendToBack();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void ReadDesktopIcons()
        {
            var x = new DirectoryInfo(API.AppPath + "\\Desktop");
            foreach (FileInfo fi in x.GetFiles())
            {
                // Any name containing .ico with that case counts, and Replace below strips every
                // .ico from the name to make the label.
                if (Strings.InStr(fi.Name, ".ico", CompareMethod.Binary) != 0)
                {
                    try
                    {
                        // X and Y are converted before AddIcon runs, so a value that is not a
                        // number throws first; the file is then skipped and i stays, leaving the
                        // slot for the next file.
                        AddIcon(this.i, fi.Name.Replace(".ico", ""), API.ReadFromINI(API.AppPath + "\\Desktop\\" + fi.Name.ToString(), "Icon"), API.ReadFromINI(API.AppPath + "\\Desktop\\" + fi.Name.ToString(), "Key"), Conversions.ToInteger(API.ReadFromINI(API.AppPath + "\\Desktop\\" + fi.Name.ToString(), "X")), Conversions.ToInteger(API.ReadFromINI(API.AppPath + "\\Desktop\\" + fi.Name.ToString(), "Y")));
                        this.i = this.i + 1;
                        // Grows ico to i + 1 while keeping the old entries, so after three icons i
                        // is 3 and ico has four slots, the last one empty.
                        this.ico = (Icon1[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array)this.ico, new Icon1[this.i + 1]);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Returns a string from the theme's task.conf, whose folder is API.img_load with .conf
        /// removed; thanks to the last fallback the result is never empty.
        /// </summary>
        public string GetModIcon(string w3)
        {
            // Looks up the name with spaces removed in the current theme's task.conf, then its
            // first five characters (all of a shorter name), then falls back to "2". For example,
            // "Task Manager" is tried as "TaskManager", then "TaskM".
            string w4 = API.ReadFromINI(API.AppPath + "Art\\" + API.img_load.Replace(".conf", "") + "\\task.conf", w3.ToString().Replace(" ", ""));
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(w4, "", false) == 0)
            {
                w4 = API.ReadFromINI(API.AppPath + "Art\\" + API.img_load.Replace(".conf", "") + "\\task.conf", Strings.Left(w3.ToString().Replace(" ", ""), 5));
            }

            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(w4, "", false) == 0)
            {
                w4 = "2";
            }

            return w4;
        }

        /// <summary>
        /// Adds an icon at runtime with the same slot steps as ReadDesktopIcons, but only after the
        /// message box is dismissed, since MessageBox.Show waits for it.
        /// </summary>
        public void AddNewIcon(string iconame, string Icon, string Key, int cx, int cy)
        {
            MessageBox.Show("new icon");
            AddIcon(this.i, iconame, Icon, Key, cx, cy);
            this.i = this.i + 1;
            // As after each icon read: a spare slot for the next.
            this.ico = (Icon1[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array)this.ico, new Icon1[this.i + 1]);
        }

        /// <summary>
        /// Writes into slot i, replacing what was there, places the icon, wires its drag, hold,
        /// save and open handlers and adds it to the form; callers advance i and grow the array.
        /// </summary>
        public void AddIcon(int i, string filename, string Icon, string Key, int cx, int cy)
        {
            this.ico[i] = new Icon1(ref i, ref Icon, ref filename, ref Key, 0, true);
            this.ico[i].Location = new Point(cx, cy);
            this.ico[i].MouseMove += iconMove;
            this.ico[i].MouseDown += iconMouseDown;
            this.ico[i].MouseUp += iconMouseUp;
            this.ico[i].DoubleClick += iconClick;
            this.Controls.Add(this.ico[i]);
        }

        protected void m_menu_popup(object sender, EventArgs e)
        {
            // first, clear the menu
            this.m_menu.MenuItems.Clear();
            // Each item is dispatched in menuItem_Click by its Text, so changing a label means
            // changing the matching string there.
            var menuItem = new MenuItem();
            menuItem.Text = "New Icon";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuItem_Click;
            menuItem = new MenuItem();
            menuItem.Text = "Lock Icons";
            // Shows the current lock state, which menuItem_Click toggles.
            menuItem.Checked = API.ico_lock != 0;
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuItem_Click;
            menuItem = new MenuItem();
            menuItem.Text = "Boot SimpleOS";
            menuItem.Checked = API.ico_lock != 0;
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuItem_Click;
            menuItem = new MenuItem();
            menuItem.Text = "Plugin Manager";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuItem_Click;
            menuItem = new MenuItem();
            menuItem.Text = "Task Manager";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuItem_Click;
            menuItem = new MenuItem();
            // A "-" item is a separator and gets no handler.
            menuItem.Text = "-";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem = new MenuItem();
            menuItem.Text = "About SimpleOS";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuItem_Click;
        }

        private void iconClick(object o, System.EventArgs e)
        {
            // A double-click opens the icon at Desktop.IconArray, not the sender.
            DesktopIconLibrary();
        }

        public void RunMyPDA()
        {
            this.Controls.Add(myWindow1);
            // Default place is (10, 50); when API.QVGA is false the window instead sits right
            // above the bottom bar, so a 480-high screen, 300-high window and 26-high bar give y
            // 154.
            this.myWindow1.Location = new Point(10, 50);
            if (API.QVGA == false)
            {
                this.myWindow1.Location = new Point(10, API.ScreenY - this.myWindow1.Height - API.intTbar);
            }

            this.myWindow1.BringToFront();
        }

        private void DesktopIconLibrary()
        {
            // Chooses by the icon's key: Home, Folder and Display open built-in views, and any
            // other key runs a plugin or a program, chosen by the icon's shell.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Desktop.IconKey[Desktop.IconArray], "Home", false) == 0)
            {
                this.RunMyPDA();
            }
            else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Desktop.IconKey[Desktop.IconArray], "Folder", false) == 0)
            {
                var myWindow12 = new Window1[Desktop.IconArray + 1];
                // API.DirObject is set before the window is built; RunPlugin also reads it as part
                // of the path handed to a plugin.
                API.DirObject = API.AppPath + "Desktop\\" + Desktop.IconText[Desktop.IconArray];
                myWindow12[Desktop.IconArray] = new Window1(API.MaxFormW, API.MaxFormH, "\\Desktop\\" + Desktop.IconText[Desktop.IconArray], 1);
                {
                    this.Controls.Add(myWindow12[Desktop.IconArray]);
                    myWindow12[Desktop.IconArray].Location = new Point(10, 10);
                    myWindow12[Desktop.IconArray].BringToFront();
                }
            }
            else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Desktop.IconKey[Desktop.IconArray], "Display", false) == 0)
            {
                var myThemeView = new Theme1();
                this.Controls.Add(myThemeView);
                // Placed at the seventh entries of API.x and API.xx.
                myThemeView.Location = new Point(API.x[6], API.xx[6]);
                myThemeView.BringToFront();
            }
            else
            {
                // A shell of exactly Plugin runs the class Plugin.Application plus the key, so the
                // key Notes runs Plugin.Application.Notes inside this form.
                switch (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Desktop.IconShell[Desktop.IconArray], "Plugin", false))
                {
                    case 0:
                        {
                            string RPname = "Plugin.Application." + Desktop.IconKey[Desktop.IconArray];
                            Control mybase = this;
                            RunPlugin(RPname, ref mybase);
                        }

                        break;
                    default:
                            {
                                API.TrashText = API.ReadFromINI(API.AppPath + "Desktop\\" + Desktop.IconText[Desktop.IconArray] + ".ico", "URL");
                                // Every % in the URL becomes API.AppPath, which ends with a
                                // separator, so %Apps\notes.exe starts AppPath followed by
                                // Apps\notes.exe.
                                API.TrashText = API.TrashText.Replace("%", API.AppPath);
                                System.Diagnostics.Process.Start(API.TrashText, "");
                                break;
                            }
                }
            }
        }

        private void iconMove(object sender, MouseEventArgs e)
        {
            // A stylus moves only while it touches; a mouse also moves unpressed.
            if (API.ico_lock == 0 & e.Button == MouseButtons.Left)
            {
                // Centers the icon under the pointer. Control.MousePosition is in screen
                // coordinates, which match the form's because Main gives it the whole primary
                // screen with no border, so a 32-pixel icon with the pointer at (100, 200) lands
                // at (84, 184).
                ico[Desktop.IconArray].Location = new Point((int)Math.Round(Control.MousePosition.X - this.ico[Desktop.IconArray].Width / 2d), (int)Math.Round(Control.MousePosition.Y - this.ico[Desktop.IconArray].Height / 2d));
            }
        }

        private void iconMouseDown(object sender, MouseEventArgs e)
        {
            // Starts counting a hold; the timer stops and MouseState returns to zero on every
            // mouse up.
            if (MouseState == 0)
            {
                Timer1.Enabled = true;
            }
        }

        protected void icon_menu_popup(object sender, EventArgs e)
        {
            // first, clear the menu
            this.m_menu.MenuItems.Clear();
            var menuItem = new MenuItem();
            // These texts must match menuIcon_Click, which dispatches on them.
            menuItem.Text = "Open";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuIcon_Click;
            menuItem = new MenuItem();
            menuItem.Text = "-";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem = new MenuItem();
            menuItem.Text = "Delete";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuIcon_Click;
            menuItem = new MenuItem();
            menuItem.Text = "Rename";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuIcon_Click;
            menuItem = new MenuItem();
            menuItem.Text = "-";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem = new MenuItem();
            menuItem.Text = "Properties";
            this.m_menu.MenuItems.Add(menuItem);
            menuItem.Click += menuIcon_Click;
        }

        public void RunPlugin(string RPname, ref Control mybase1)
        {
            try
            {
                int limit = Plugins.Length - 1;
                for (int i = 0; i <= limit; i++)
                {
                    // Class names must equal RPname exactly, with case; only the first match
                    // opens, and no match or a failure while building the window does nothing.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(RPname, Plugins[i].ClassName, false) == 0)
                    {
                        // The plugin is handed API.DirObject joined with API.FileObject, so
                        // callers set those first.
                        var pluginWindow = new PluginWindow(Plugins[i].AssemblyPath, Plugins[i].ClassName, API.DirObject + API.FileObject);
                        // mybase1 is taken by ref but never reassigned; the window goes into
                        // whatever container the caller passes.
                        mybase1.Controls.Add(pluginWindow);
                        pluginWindow.BringToFront();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private static string GetDeviceID()
        {
            // Our Buffer
            byte[] oBuf = new byte[20];
            // Result Placeholder from NativeIoControl call
            bool bResult = false;
            // Our Byte Counter Backfill
            int oBufCnt = oBuf.Length;
            // The buffer's first four bytes carry its own size, 20 here, into the call.
            System.BitConverter.GetBytes(oBufCnt).CopyTo(oBuf, 0);
            int outCnt = 0;
            var pid = new int[4];
            // Loop Variable
            int i;
            // Since we do not know how many bytes to expect back,
            // we loop until the buffer is large enough for the call to succeed
            while (!bResult)
            {
                // call the native DLL
                bResult = KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, oBuf, oBufCnt, ref outCnt);
                // If the result is zero, it failed. If it is non-zero, it succeeded
                if (!bResult)
                {
                    // Grab our native error
                    int RTest = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                    // Determine what our error is
                    switch (RTest)
                    {
                        // Only error 122 leads back round the loop; 50 and every other code throw
                        // out of this method.
                        case ERROR_NOT_SUPPORTED:
                            {
                                // The device does not support this IOCTL code
                                throw new NotSupportedException("IOCTL_HAL_GET_DEVICEID is not supported on this device", new System.ComponentModel.Win32Exception(RTest));
                            }

                        case ERROR_INSUFFICIENT_BUFFER:
                            {
                                // Resize the array using the newly provided size from the failed call (which is stored in the first four bytes of the oBuf array)
                                oBufCnt = System.BitConverter.ToInt32(oBuf, 0);
                                // One byte longer than the reported size, while the size written
                                // into the first four bytes stays the reported one.
                                oBuf = new byte[oBufCnt + 1];
                                // we then need to write this size to the first four bytes of the resized oBuf so our KernelIoControl function recognized the revised buffer size
                                System.BitConverter.GetBytes(oBufCnt).CopyTo(oBuf, 0);
                                break;
                            }
                        default:
                            {
                                // Throw an error for anything else...
                                throw new System.ComponentModel.Win32Exception(RTest, "Unexpected error");
                            }
                    }
                }
            }
            // The returned buffer holds the offset and length of two parts of the ID
            // 1st part offset is stored in bytes 4 thru 7
            pid[0] = System.BitConverter.ToInt32(oBuf, 4);
            // 1st part length is stored in bytes 8 thru 11
            pid[1] = System.BitConverter.ToInt32(oBuf, 8);
            // 2nd part offset is stored in bytes 12 thru 15
            pid[2] = System.BitConverter.ToInt32(oBuf, 12);
            // 2nd part length is stored in bytes 16 thru 19
            pid[3] = System.BitConverter.ToInt32(oBuf, 16);
            // Our Result Object
            var devID = new System.Text.StringBuilder();
            // Each byte becomes two upper-case hex digits, so offset 20, length 2 and bytes 0x0A
            // and 0xFF append 0AFF; the second part follows the dash the same way.
            var loopTo = pid[0] + pid[1] - 1;
            for (i = pid[0]; i <= loopTo; i++)
                devID.Append(string.Format("{0:X2}", oBuf[i]));
            // Append a Dash
            devID.Append("-");
            var loopTo1 = pid[2] + pid[3] - 1;
            for (i = pid[2]; i <= loopTo1; i++)
                devID.Append(string.Format("{0:X2}", oBuf[i]));
            // Return our DeviceID
            return devID.ToString();
        }

        private void myTaskBar_Click(object sender, EventArgs e)
        {
            InputPanel1.Enabled = false;
        }

        private void kernel_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts counting a hold for the menu; at the tenth tick Timer1_Tick picks the desktop
            // or icon menu by what lies under the pointer.
            if (MouseState == 0)
            {
                Timer1.Enabled = true;
            }

            InputPanel1.Enabled = false;
            this.CloseINIObj();
        }

        private void kernel_Resize(object sender, EventArgs e)
        {
            // The steps run in this order because myStartMenu is null whenever the menu is closed:
            // reading its Height then throws into the empty catch after the bars are already
            // placed.
            try
            {
                {
                    var withBlock = myStart;
                    // The start button's y is the screen height minus API.SY; off mac API.SY is
                    // the button image height, so a 320-high screen and 26-high image give 294,
                    // the bottom row.
                    withBlock.Location = new Point(0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - API.SY);
                }

                {
                    var withBlock1 = myTaskBar;
                    // The taskbar shares that row, starting at the button's right edge.
                    withBlock1.Location = new Point(myStart.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - API.SY);
                }

                // API.TrashText holds a number as text here. On mac the internal taskbar goes to
                // the bottom, at the screen height minus its own height; otherwise the subtraction
                // gives y 0, the top.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(API.OS, "mac", false) == 0)
                {
                    API.TrashText = Conversions.ToString(InternalTSKbar.Height);
                }
                else
                {
                    API.TrashText = Conversions.ToString(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                }

                {
                    var withBlock2 = InternalTSKbar;
                    withBlock2.Location = new Point(0, (int)Math.Round(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Conversions.ToDouble(API.TrashText)));
                    withBlock2.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                }

                InternalTSKbar.BK.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                // Off mac the menu's bottom meets the top of the start button, so a 150-high menu
                // on a 320-high screen with API.SY 26 gets y 144. On mac the start height is added
                // instead of subtracting the menu height.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(API.OS, "mac", false) == 0)
                {
                    API.TrashText = Conversions.ToString(0 - myStart.Height);
                }
                else
                {
                    API.TrashText = Conversions.ToString(myStartMenu.Height);
                }

                myStartMenu.Location = new Point(0, (int)Math.Round(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Conversions.ToDouble(API.TrashText) - API.SY));
            }
            catch (Exception ex)
            {
            }
        }

            /// <summary>
        /// Reads bin\kernel.conf and the skin, finds the plugins, then runs the default instance,
        /// through which TaskBar1, Icon1, FileMan1, TitleBar1 and ProgramFiles1 reach the form.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            API.AppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Drops "bin" and keeps the separator.
            API.AppPath = API.AppPath.Substring(0, API.AppPath.Length - 3);
            // Settings load before the form exists because its constructor reads the skin images,
            // screen sizes and welcome flag from API.
            API.LoadSettings();
            Plugins = PluginServices.FindPlugins(API.AppPath + "bin\\");
            // Reading the default instance builds the form and runs its constructor, so the
            // settings and Plugins above must be ready by this line.
            var form = My.MyProject.Forms.kernel;
            form.BackgroundImage = API.backgroundImage;
            form.StartPosition = FormStartPosition.Manual;
            // Under X with no window manager, Maximized leaves the form's size and borders.
            form.FormBorderStyle = FormBorderStyle.None;
            // Covering the whole primary screen with no border makes client and screen coordinates
            // equal, which iconMove relies on.
            form.Bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            Application.Run(form);
        }

        /// <summary>
        /// Opens the start menu above the start button, or closes it with the programs list.
        /// </summary>
        private void MyStart_Click(object sender, EventArgs e)
        {
            if (myStartMenu != null)
            {
                // CloseINIObj removes the menu and sets myStartMenu to null, so the next click
                // opens it again.
                this.CloseINIObj();
                return;
            }

            myStartMenu = new StartMenu1();
            this.Controls.Add(myStartMenu);
            // kernel_Resize is what positions the start menu, so it runs here with the new menu
            // already in the field.
            this.kernel_Resize(this, e);
            myStartMenu.BringToFront();
        }

        /// <summary>
        /// The start menu's rows are the skin's regions 0 (Programs), 1 (Run) and 2 (Home). Moving
        /// onto Programs lists them; Run and Home open on a pressed move (a stylus moves only while
        /// it touches, a mouse also unpressed).
        /// </summary>
        private void myStartMenu_MouseMove(object sender, MouseEventArgs e)
        {
            int X = e.X;
            int Y = e.Y;
            int n = 0;
            // X, Y and n go by ref; n picks the region tested, 0 first, and it is set again before
            // each later test.
            if (API.XYTopology(ref X, ref Y, ref n))
            {
                // The list is built once per opening, and later moves over Programs leave it as it
                // is.
                if (myProgramFiles == null)
                {
                    myProgramFiles = new ProgramFiles1("\\Windows\\Start Menu\\Programs");
                    this.Controls.Add(myProgramFiles);
                    // Beside the Programs row, lifted as far as it must be to end above the start button.
                    myProgramFiles.Location = new Point(myStartMenu.Right, Math.Max(0, Math.Min(myStartMenu.Top + API.y[0], myStartMenu.Bottom - myProgramFiles.Height)));
                    myProgramFiles.BringToFront();
                }

                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            n = 1;
            if (API.XYTopology(ref X, ref Y, ref n))
            {
                // Closes the start menu and any programs list first, so the centered Run window
                // opens alone.
                this.CloseINIObj();
                var myRun = new Run1();
                this.Controls.Add(myRun);
                myRun.Location = new Point((int)Math.Round((API.ScreenX - myRun.Width) / 2d), (int)Math.Round((API.ScreenY - myRun.Height) / 2d));
                myRun.BringToFront();
                return;
            }

            n = 2;
            if (API.XYTopology(ref X, ref Y, ref n))
            {
                this.CloseINIObj();
                this.RunMyPDA();
            }
        }

        /// <summary>
        /// Counts the 100 ms ticks of a press; held for a second it pops the icon menu over an icon,
        /// else the desktop menu.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            MouseState = MouseState + 1;
            // Nine ticks only count; the tenth brings MouseState to 10 and goes on.
            if (MouseState < 10)
            {
                return;
            }

            // Stopped first so no more ticks arrive while the menu is up; MouseState is zeroed
            // after it is shown.
            Timer1.Enabled = false;
            Point p = this.PointToClient(Control.MousePosition);
            // GetChildAtPoint finds the top child under the pointer. An icon there gets Open,
            // Delete, Rename and Properties, and anything else gets the desktop menu.
            if (this.GetChildAtPoint(p) is Icon1)
            {
                this.icon_menu_popup(this, e);
            }
            else
            {
                this.m_menu_popup(this, e);
            }

            this.m_menu.Show(this, p);
            MouseState = 0;
        }

        private void kernel_MouseUp(object sender, MouseEventArgs e)
        {
            // A release before the tenth tick cancels the hold, so no menu appears.
            Timer1.Enabled = false;
            MouseState = 0;
        }

        /// <summary>
        /// Keeps the icon's place in its .ico file.
        /// </summary>
        private void iconMouseUp(object sender, MouseEventArgs e)
        {
            Timer1.Enabled = false;
            MouseState = 0;
            // When icons are unlocked, the current Left and Top are written as X= and Y= lines,
            // the same keys ReadDesktopIcons reads at start.
            if (API.ico_lock == 0)
            {
                string file = API.AppPath + "Desktop\\" + Desktop.IconText[Desktop.IconArray] + ".ico";
                API.SaveToINI(file, "X=" + Conversions.ToString(ico[Desktop.IconArray].Left));
                API.SaveToINI(file, "Y=" + Conversions.ToString(ico[Desktop.IconArray].Top));
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            string item = ((MenuItem)sender).Text;
            Control window = null;
            if (Operators.CompareString(item, "New Icon", false) == 0)
            {
                window = new CreateNewIcon();
            }
            else if (Operators.CompareString(item, "Lock Icons", false) == 0)
            {
                // Toggles between 0 and 1; iconMove and iconMouseUp only drag and save while it is
                // 0.
                API.ico_lock = API.ico_lock == 0 ? 1 : 0;
            }
            else if (Operators.CompareString(item, "Boot SimpleOS", false) == 0)
            {
                string imageName = API.AppPath + "bin\\reboot.exe";
                string cmdLine = "";
                // Starts reboot.exe from the bin folder with an empty command line, then exits
                // this shell.
                API.CreateProcess(ref imageName, ref cmdLine, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, new byte[129], new ProcessInfo());
                Application.Exit();
            }
            else if (Operators.CompareString(item, "Plugin Manager", false) == 0)
            {
                window = new Plugin_Manager();
            }
            else if (Operators.CompareString(item, "About SimpleOS", false) == 0)
            {
                window = new AboutForm();
            }

            // Only New Icon, Plugin Manager and About build a window, which is centered, so a
            // 200-wide window on a 240-wide screen gets x 20.
            if (window != null)
            {
                this.Controls.Add(window);
                window.Location = new Point((int)Math.Round(API.ScreenX / 2d - window.Width / 2d), (int)Math.Round(API.ScreenY / 2d - window.Height / 2d));
                window.BringToFront();
            }
        }

        private void menuIcon_Click(object sender, EventArgs e)
        {
            string item = ((MenuItem)sender).Text;
            // The file comes from the icon at Desktop.IconArray, not from the menu item.
            string file = API.AppPath + "Desktop\\" + Desktop.IconText[Desktop.IconArray] + ".ico";
            if (Operators.CompareString(item, "Open", false) == 0)
            {
                this.DesktopIconLibrary();
            }
            else if (Operators.CompareString(item, "Delete", false) == 0)
            {
                // Deletes the .ico file and removes the control, while the slot in ico and the
                // count i stay as they were.
                File.Delete(file);
                this.Controls.Remove(ico[Desktop.IconArray]);
            }
            else if (Operators.CompareString(item, "Rename", false) == 0)
            {
                // CloseINIObj commits a rename when it finds a VBLibrary.TextBox among an icon's
                // children.
                ico[Desktop.IconArray].Rename();
            }
            else if (Operators.CompareString(item, "Properties", false) == 0)
            {
                MessageBox.Show(File.ReadAllText(file), Desktop.IconText[Desktop.IconArray]);
            }
        }

        /// <summary>
        /// A tap on the desktop ends what is open: an icon's rename box renames its .ico file, and
        /// the start menu closes with the programs list.
        /// </summary>
        public void CloseINIObj()
        {
            // Only slots below i hold icons; the spare slot and any empty one are skipped.
            for (int n = 0; n < this.i; n++)
            {
                if (ico[n] == null)
                {
                    continue;
                }

                foreach (Control c in ico[n].Controls)
                {
                    // An icon is rebuilt only when it holds a VBLibrary.TextBox, and only its
                    // first box is read, because of the break below.
                    var box = c as global::kernel.VBLibrary.TextBox;
                    if (box == null)
                    {
                        continue;
                    }

                    string name = box.myText();
                    this.Controls.Remove(ico[n]);
                    if (Operators.CompareString(name, "", false) != 0 && Operators.CompareString(name, Desktop.IconText[n], false) != 0)
                    {
                        File.Move(API.AppPath + "Desktop\\" + Desktop.IconText[n] + ".ico", API.AppPath + "Desktop\\" + name + ".ico");
                    }
                    else
                    {
                        name = Desktop.IconText[n];
                    }

                    string file = API.AppPath + "Desktop\\" + name + ".ico";
                    // The arguments are read before AddIcon replaces the slot, so the new icon
                    // takes the removed one's Left and Top; its Icon and Key come from the file
                    // under the new name.
                    AddIcon(n, name, API.ReadFromINI(file, "Icon"), API.ReadFromINI(file, "Key"), ico[n].Left, ico[n].Top);
                    InputPanel1.Enabled = false;
                    break;
                }
            }

            // The programs list is removed before the start menu, and both fields return to null
            // so MyStart_Click and myStartMenu_MouseMove build them afresh.
            if (myProgramFiles != null)
            {
                this.Controls.Remove(myProgramFiles);
                myProgramFiles = null;
            }

            if (myStartMenu != null)
            {
                this.Controls.Remove(myStartMenu);
                myStartMenu = null;
            }
        }

    }
}
