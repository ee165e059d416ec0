/*
 * Builds the shell's windowed controls: a frame hosting a control loaded from a plugin assembly, a
 * browser window that swaps between a Home icon page, a folder listing and a settings page, and a
 * list of installed packages. Window1 owns a title bar, a tool bar picture and one content view,
 * and it creates the message window whose handle it passes to Home1, FileMan1 and Settings1. Those
 * views post the pressed icon's index there, and UpdateMouse replaces the view. Navigation state
 * lives in the shared API.DirObject and API.ForwardObject. Selection lives in the static
 * IconArray, IconKey and IconText of Home, FileMan and Settings. Dragging reads API.LocationX and
 * LocationY, stored on mouse down.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TaskManager;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;

namespace kernel
{
	/// <summary>
	/// Frames a control created from a class in an assembly file. The control's Text carries its
	/// layout as fields split by API.r; the frame reads that layout, then hands the control Param
	/// through the same Text. If the class is not found, Assembly.CreateInstance returns null and
	/// the first use of extControl throws. If the object is not a Control, the cast throws. Neither
	/// exception is caught, so the constructor fails.
	/// </summary>
	public class PluginWindow : System.Windows.Forms.Control
	{
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;
		private int _max;
		/// <summary>
		/// a to d hold layout fields 4 to 7 and are passed as the first four arguments of
		/// TitleBar1.
		/// </summary>
		private int a;
		private int b;
		private int c;
		private int d;
		/// <summary>
		/// Layout fields: [0] content width, [1] content height, [2] and [3] x and y, or "-" to
		/// centre on that axis. Fields [4] to [8] are integers for TitleBar1, and [9] and [10] are
		/// strings it takes by reference. The split must yield at least 11 fields, or the indexing
		/// below throws.
		/// </summary>
		private string[] W_H;
		private string asm;
		private string cls;
		private System.Windows.Forms.Control extControl;
		private PluginWindow PlugWindow;

		private TitleBar1 myTitleBar {
			get {
				return _myTitleBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_myTitleBar = value;
			}
		}		
		
		public PluginWindow(string _assembly, string _class, string Param = "")
		{
				W_H = new string[11];
				Assembly extAsm = Assembly.LoadFrom(_assembly);
				extControl = (System.Windows.Forms.Control)extAsm.CreateInstance(_class);
				asm = _assembly;
				cls = _class;
				W_H = API.r.Split(extControl.Text);
				Width = Conversions.ToInteger(W_H[0]);
				if (Operators.CompareString(W_H[2], "-", false) == 0) {
					// Centres the frame horizontally. For example, ScreenX 480 and width 200 give
					// (480 - 200) / 2 = 140. An odd difference such as 279 gives "139.5", which
					// Conversions.ToInteger rounds to the even 140.
					W_H[2] = Conversions.ToString((API.ScreenX - Conversions.ToDouble(W_H[0])) / 2.0);
				}
				if (Operators.CompareString(W_H[3], "-", false) == 0) {
					W_H[3] = Conversions.ToString((API.ScreenY - Conversions.ToDouble(W_H[1])) / 2.0);
				}
				this.Location = new Point(Conversions.ToInteger(W_H[2]), Conversions.ToInteger(W_H[3]));
				a = Conversions.ToInteger(W_H[4]);
				b = Conversions.ToInteger(W_H[5]);
				c = Conversions.ToInteger(W_H[6]);
				d = Conversions.ToInteger(W_H[7]);
				// The layout has been read by now, so Text is free to carry Param to the control.
				extControl.Text = Param;
				// Name goes through a local because TitleBar1 takes it by reference; whatever it
				// leaves there is written back on the next line.
				string controlName = extControl.Name;
				this.myTitleBar = new TitleBar1(this.a, this.b, this.c, this.d, Conversions.ToInteger(W_H[0]), Conversions.ToInteger(W_H[1]), Conversions.ToInteger(W_H[8]), ref controlName, ref W_H[9], ref W_H[10]);
				extControl.Name = controlName;
				// The frame's height is the content height plus the title bar. For example, 300 +
				// 20 gives 320.
				this.Height = checked((int)Math.Round(Conversions.ToDouble(W_H[1]) + (double)this.myTitleBar.Height));
				this.myTitleBar.Location = new Point(1, 1);
				this.Controls.Add(this.myTitleBar);
				// The content sits under the title bar inside a 1 px border. For example, with
				// width 200, height 320 and a title bar of 20, it gets 198 x 298.
				this.extControl.Location = new Point(1, checked(this.myTitleBar.Height + 1));
				this.extControl.Size = checked(new Size(this.Width - 2, this.Height - this.myTitleBar.Height - 2));
				this.Controls.Add(this.extControl);
			
		}
	}
	public partial class Window1 : System.Windows.Forms.Control
	{
		private System.Drawing.Image TopBar;
		private System.Drawing.Image[] Image;
		public Home1 myHome;
		public FileMan1 myFileman;
		public Settings1 mySettings;
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;
		[AccessedThroughProperty("myTextBox")]
		private global::kernel.VBLibrary.TextBox _myTextBox;
		[AccessedThroughProperty("Picture1")]
		private PictureBox _Picture1;
		/// <summary>
		/// The size given at construction. Every view UpdateMouse builds is sized from these
		/// values, not from the current Width and Height.
		/// </summary>
		private int _w1;
		private int _h1;
		/// <summary>
		/// Its Hwnd is the target of every message the content views post.
		/// </summary>
		private myMessageWindowClass2 myMessageWindow;
		private string TopCutOff;

		private TitleBar1 myTitleBar {
			get {
				return this._myTitleBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Moves the MouseMove handler from the old bar to the new one, so a replaced bar
				// neither keeps nor doubles it.
				if (this._myTitleBar != null) {
					this._myTitleBar.MouseMove -= this.Window1_MouseMove;
				}
				this._myTitleBar = value;
				if (this._myTitleBar != null) {
					this._myTitleBar.MouseMove += this.Window1_MouseMove;
				}
			}
		}

		private global::kernel.VBLibrary.TextBox myTextBox {
			get {
				return this._myTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._myTextBox = value;
			}
		}
		

		internal virtual PictureBox Picture1 {
			get {
				return this._Picture1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Handlers leave the old picture before they join the new one, so each event
				// reaches this window only once.
				if (this._Picture1 != null) {
					this._Picture1.MouseUp -= this.Picture1_MouseUP;
					this._Picture1.Paint -= this.Picture1_Paint;
				}
				this._Picture1 = value;
				if (this._Picture1 != null) {
					this._Picture1.MouseUp += this.Picture1_MouseUP;
					this._Picture1.Paint += this.Picture1_Paint;
				}
			}
		}
		
		/// <summary>
		/// A window of w x h: the title bar, the tool bar (Picture1: Image[0] to Image[4], the
		/// skin's frm4, frm6, frm10, frm13, frm14) and under them the Home icons (kind 0) or the
		/// folder dir (kind 1, at DirObject). Its icons post to myMessageWindow, which switches the
		/// content through UpdateMouse.
		/// </summary>
		public Window1(int w, int h, string dir, int kind)
		{
			this.Paint += this.Start_Paint;
			this._w1 = w;
			this._h1 = h;
			this.Width = w;
			this.Height = h;
			this.Image = new System.Drawing.Image[5];
			this.Image[0] = new Bitmap(API.img_frm[4]);
			this.Image[1] = new Bitmap(API.img_frm[6]);
			this.Image[2] = new Bitmap(API.img_frm[10]);
			this.Image[3] = new Bitmap(API.img_frm[13]);
			this.Image[4] = new Bitmap(API.img_frm[14]);
			string title = API.MIME(dir, "\\");
			string trayId = dir;
			string trayPic = "1.gif";
			this.myTitleBar = new TitleBar1(1, 1, 1, 0, w, h, 1, ref title, ref trayId, ref trayPic);
			this.Controls.Add(this.myTitleBar);
			this.Picture1 = new PictureBox();
			// The tool bar starts directly under the title bar, with no 1 px gap.
			this.Picture1.Location = new Point(1, this.myTitleBar.Height);
			// The height stacks images 0, 1, 2 and 4. Image[3] is drawn inside the band of
			// Image[2], so it adds no height.
			this.Picture1.Size = new Size(checked(w - 2), checked(this.Image[0].Height + this.Image[1].Height + this.Image[2].Height + this.Image[4].Height));
			this.Controls.Add(this.Picture1);
			// It must exist before Home1 is built, because Home1 receives its Hwnd.
			this.myMessageWindow = new myMessageWindowClass2(this);
			if (kind == 0) {
				// The view fills the rest of the window. For example, w 240, h 300 and a tool bar
				// ending at 80 give 238 x 219.
				this.myHome = new Home1(this.myMessageWindow.Hwnd, checked(w - 2), checked(h - this.Picture1.Bottom - 1), this.Picture1.Bottom);
				this.myHome.Location = new Point(1, this.Picture1.Bottom);
				this.Controls.Add(this.myHome);
			} else {
				// A desktop folder icon is installed without its folder: opening it makes the folder.
				API.DirObject += "\\";
				// Directory.CreateDirectory does nothing if the folder already exists. The empty
				// index then makes UpdateMouse list DirObject unchanged.
				System.IO.Directory.CreateDirectory(API.DirObject);
				this.UpdateMouse("", "Fileman");
			}
		}

		private void Window1_MouseMove(object sender, MouseEventArgs e)
		{
			this.myTitleBar.ReFresh1();
		}

		/// <summary>
		/// Switches the content. Fileman lists DirObject, entering folder index of the list shown
		/// (from Home, the device root); Fileman:File opens file index; CPanel lists the settings;
		/// CPanel:Options opens the Home or settings icon pressed (Power: the battery view); SDCard
		/// lists the card.
		/// </summary>
		public void UpdateMouse(string index, string mode)
		{
			// Every view is placed at the tool bar's bottom and sized to fill the rest of the
			// window.
			int top = this.Picture1.Bottom;
			System.Windows.Forms.Control view = null;
			// This mode runs the file and returns at once, leaving the current view. Any failure
			// to start it is swallowed.
			if (Operators.CompareString(mode, "Fileman:File", false) == 0) {
				// As the desktop opens its targets: a program runs, a document opens in its own.
				try {
					System.Diagnostics.Process.Start(API.DirObject + FileMan.IconText[Conversions.ToInteger(index)], "");
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				return;
			}
			// The card root replaces the current path, and the request continues as a plain
			// Fileman listing.
			if (Operators.CompareString(mode, "SDCard", false) == 0) {
				API.DirObject = "\\Storage Card\\";
				mode = "Fileman";
			} else if (Operators.CompareString(mode, "Fileman", false) == 0 & Operators.CompareString(index, "", false) != 0) {
				if (this.Controls.Contains(this.myFileman)) {
					API.DirObject += FileMan.IconText[Conversions.ToInteger(index)] + "\\";
				} else {
					API.DirObject = "\\";
				}
				API.ForwardObject = "";
			}
			if (Operators.CompareString(mode, "Fileman", false) == 0) {
				this.myFileman = new FileMan1(this.myMessageWindow.Hwnd, checked(this._w1 - 2), checked(this._h1 - top - 1), API.DirObject, top);
				view = this.myFileman;
			} else if (Operators.CompareString(mode, "CPanel", false) == 0) {
				this.mySettings = new Settings1(this.myMessageWindow.Hwnd, checked(this._w1 - 2), checked(this._h1 - top - 1), top);
				view = this.mySettings;
			} else if (Operators.CompareString(mode, "CPanel:Options", false) == 0 & Operators.CompareString(this.Controls.Contains(this.mySettings) ? Settings.IconKey : Home.IconKey, "Power", false) == 0) {
				view = new Power1(checked(this._w1 - 2), checked(this._h1 - top - 1));
			}
			// No new view: the current content stays as it is.
			if (view == null) {
				return;
			}
			// Only the title bar and the tool bar stay.
			for (int n = checked(this.Controls.Count - 1); n >= 0; n += -1) {
				if (this.Controls[n] != this.myTitleBar & this.Controls[n] != this.Picture1) {
					this.Controls.RemoveAt(n);
				}
			}
			view.Location = new Point(1, top);
			this.Controls.Add(view);
			// Repaints the tool bar over the new content.
			this.Picture1.Invalidate();
		}

		private void Start_Paint(object sender, PaintEventArgs e)
		{
			// Keeps the tool bar as wide as the window on each paint.
			this.Picture1.Width = checked(this.Width - 2);
			checked {
				// Width - 1 and Height - 1 keep the border inside the control, since DrawRectangle
				// covers one pixel more than the size given.
				e.Graphics.DrawRectangle(new Pen(Color.Blue), 0, 0, this.Width - 1, this.Height - 1);
			}
		}
		
		private void Picture1_MouseUP(object sender, MouseEventArgs e)
		{
			ProjectData.ClearProjectError();
			try {
				//BackButton
				if (e.X > API.x[15] & e.X < API.xx[15] & e.Y > API.y[15] & e.Y < API.yy[15]) {
					this.Back();
					//ForwardButton
				} else if (e.X > API.x[16] & e.X < API.xx[16] & e.Y > API.y[16] & e.Y < API.yy[16]) {
					// The reverse of Back: the trailing separator is dropped, the piece API.MIME
					// picks from ForwardObject goes back onto DirObject, and Replace removes every
					// occurrence of it from ForwardObject. An empty ForwardObject makes Substring
					// throw, and the catch below swallows it.
					API.ForwardObject = API.ForwardObject.Substring(0, API.ForwardObject.Length - 1);
					string l = API.MIME(API.ForwardObject, "\\");
					API.DirObject += l + "\\";
					API.ForwardObject = API.ForwardObject.Replace(l, "");
					this.UpdateMouse("", "Fileman");
				}
				// The window is raised whether or not a button was hit, and also after an
				// exception.
				this.BringToFront();
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				this.BringToFront();
				ProjectData.ClearProjectError();
			}
		}
		
		public void Back()
		{
			// At the root, Back returns to the Home page instead of shortening the path.
			if (Operators.CompareString(API.DirObject, "\\", false) == 0) {
				this.Controls.Remove(this.myFileman);
				this.Controls.Remove(this.mySettings);
				this.Controls.Add(this.myHome);
			} else {
				// Drops the trailing separator. The piece API.MIME picks is pushed onto
				// ForwardObject with a separator, and string.Replace removes every occurrence of
				// it from DirObject before the folder is listed again.
				API.DirObject = API.DirObject.Substring(0, API.DirObject.Length - 1);
				string l = API.MIME(API.DirObject, "\\");
				API.ForwardObject = API.ForwardObject + l + "\\";
				API.DirObject = API.DirObject.Replace(l, "");
				this.UpdateMouse("", "Fileman");
			}
		}
		
		private void Picture1_Paint(object sender, PaintEventArgs e)
		{
			// img_frm[7] is loaded anew on each paint and drawn at the tops of the Image[1] and
			// Image[2] bands.
			System.Drawing.Image image = new Bitmap(API.img_frm[7]);
			// Images 0 to 3 are drawn through API.m_mattr. Image[4] and the img_frm[7] overlay are
			// drawn without it.
			e.Graphics.DrawImage(this.Image[0], new Rectangle(0, 0, this.Image[0].Width, this.Image[0].Height), 0, 0, this.Image[0].Width, this.Image[0].Height, GraphicsUnit.Pixel, API.m_mattr);
			e.Graphics.DrawImage(this.Image[1], new Rectangle(0, this.Image[0].Height, this.Image[1].Width, this.Image[1].Height), 0, 0, this.Image[1].Width, this.Image[1].Height, GraphicsUnit.Pixel, API.m_mattr);
			e.Graphics.DrawImage(this.Image[2], new Rectangle(0, this.Image[0].Height + this.Image[1].Height, this.Image[2].Width, this.Image[2].Height), 0, 0, this.Image[2].Width, this.Image[2].Height, GraphicsUnit.Pixel, API.m_mattr);
			e.Graphics.DrawImage(this.Image[4], 0, this.Image[0].Height + this.Image[1].Height + this.Image[2].Height);
			e.Graphics.DrawImage(image, 0, this.Image[0].Height);
			e.Graphics.DrawImage(image, 0, this.Image[0].Height + this.Image[1].Height);
			// Image[3] is right-aligned, 10 px from the tool bar's right edge and 2 px below the
			// top of the Image[2] band.
			e.Graphics.DrawImage(this.Image[3], checked(new Rectangle(this.Picture1.Width - this.Image[3].Width - 10, this.Image[0].Height + this.Image[1].Height + 2, this.Image[3].Width, this.Image[3].Height)), 0, 0, this.Image[3].Width, this.Image[3].Height, GraphicsUnit.Pixel, API.m_mattr);
			checked {
				// A white box fills the space between Image[2] and Image[3], API.yy[9] tall. For
				// example, Width 240, Image[2] 40 wide and Image[3] 20 wide give 240 - 40 - 20 -
				// 15 = 165.
				e.Graphics.FillRectangle(new SolidBrush(Color.White), this.Image[2].Width, this.Image[0].Height + this.Image[1].Height + 2, this.Width - this.Image[2].Width - this.Image[3].Width - 15, API.yy[9]);
			}
			checked {
				// Outlines the same box in API.TColor[2].
				e.Graphics.DrawRectangle(new Pen(API.TColor[2]), this.Image[2].Width, this.Image[0].Height + this.Image[1].Height + 2, this.Width - this.Image[2].Width - this.Image[3].Width - 15, API.yy[9]);
			}
		}
	}
	public partial class Home1 : System.Windows.Forms.Control
	{
		private System.Drawing.Icon Icon1;
		/// <summary>
		/// Holds up to 101 icons. Once the array is full, each further icon throws and is skipped
		/// by the catch.
		/// </summary>
		public Icon1[] ico;
		private int TopCutOff;
		private IntPtr hwndMsgWindow;

		public Home1(IntPtr hwnd, int _w1, int _h1, int _top = 0)
		{
			this.Click += this.Home1_Click;

			this.ico = new Icon1[101];
			this.hwndMsgWindow = hwnd;
			this.TopCutOff = _top;
			// Any file whose name contains ".ico", checked case-sensitively, is read as a settings
			// file with the keys Icon, Key, X and Y.
			System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(API.AppPath + "\\bin\\Home");
			int num = 0;
			foreach (System.IO.FileInfo fileInfo in directoryInfo.GetFiles())
			{
				if (Strings.InStr(fileInfo.Name, ".ico", CompareMethod.Binary) != 0)
				{
					try
					{
						string iconName = API.ReadFromINI(API.AppPath + "\\bin\\Home\\" + fileInfo.Name, "Icon");
						string caption = fileInfo.Name.Replace(".ico", "");
						string key = API.ReadFromINI(API.AppPath + "\\bin\\Home\\" + fileInfo.Name, "Key");
						// num is both the array slot and the index handed to the icon.
						this.ico[num] = new Icon1(ref num, ref iconName, ref caption, ref key, 1, false);
						// A missing or non-numeric X or Y throws here. The icon is then skipped,
						// and since num has not advanced, the next file reuses the slot.
						this.ico[num].Location = new Point(Conversions.ToInteger(API.ReadFromINI(API.AppPath + "\\bin\\Home\\" + fileInfo.Name, "X")), Conversions.ToInteger(API.ReadFromINI(API.AppPath + "\\bin\\Home\\" + fileInfo.Name, "Y")));
						this.ico[num].MouseMove += this.iconMove;
						this.ico[num].MouseDown += this.iconMouseDown;
						this.ico[num].DoubleClick += this.iconClick;
						this.Controls.Add(this.ico[num]);
						// num advances only after success, so the loaded icons fill ico from slot
						// 0 without gaps.
						num = checked(num + 1);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
			}
			this.Width = _w1;
			this.Height = _h1;
		}
		
		/// <summary>
		/// Posts the pressed icon to the window: its key Fileman, CPanel or SDCard shows that view,
		/// any other key opens it as an option (Power).
		/// </summary>
		public void IconLibrary()
		{
			// Keys other than Fileman, CPanel and SDCard fall through to WM_OPT4.
			int msg = myMessageWindowClass2.WM_OPT4;
			if (Operators.CompareString(Home.IconKey, "Fileman", false) == 0) {
				msg = myMessageWindowClass2.WM_OPT1;
			} else if (Operators.CompareString(Home.IconKey, "CPanel", false) == 0) {
				msg = myMessageWindowClass2.WM_OPT3;
			} else if (Operators.CompareString(Home.IconKey, "SDCard", false) == 0) {
				msg = myMessageWindowClass2.WM_OPT5;
			}
			// wParam carries Home.IconArray. PostMessage only queues the message, so the view
			// switches after this handler returns.
			Microsoft.WindowsCE.Forms.Message m = Microsoft.WindowsCE.Forms.Message.Create(this.hwndMsgWindow, msg, new IntPtr(Home.IconArray), IntPtr.Zero);
			Microsoft.WindowsCE.Forms.MessageWindow.PostMessage(ref m);
		}
		
		public void Resize1(int _w, int _h)
		{
			this.Width = _w;
			this.Height = _h;
		}
		
		public void iconClick(object o, EventArgs e)
		{
			this.IconLibrary();
		}
		
		private void iconMove(object sender, MouseEventArgs e)
		{
			// The icon moved is chosen by Home.IconArray, not by sender. It is centred on the
			// cursor relative to the parent. For example, MousePosition.X 400, LocationX 100 and
			// width 32 give 400 - 100 - 16 = 284. A stylus moves only while it touches; a mouse
			// also moves unpressed.
			if (e.Button != MouseButtons.Left) {
				return;
			}
			// Y also subtracts Home1's own top. For example, MousePosition.Y 300, LocationY 50,
			// Location.Y 80 and height 32 give 300 - 50 - 80 - 16 = 154.
			this.ico[Home.IconArray].Location = new Point(checked((int)Math.Round(Control.MousePosition.X - API.LocationX - this.ico[Home.IconArray].Width / 2.0)), checked((int)Math.Round(Control.MousePosition.Y - API.LocationY - this.Location.Y - this.ico[Home.IconArray].Height / 2.0)));
		}
		
		private void iconMouseDown(object sender, MouseEventArgs e)
		{
			// Stores the window's position for iconMove, so every drag needs a preceding mouse
			// down on an icon.
			API.LocationX = this.Parent.Location.X;
			API.LocationY = this.Parent.Location.Y;
		}
		
		private void Home1_Click(object sender, EventArgs e)
		{
			// A tap beside the icons raises the whole window.
			this.Parent.BringToFront();
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
	public partial class FileMan1 : System.Windows.Forms.Control
	{
		private System.Drawing.Icon Icon1;
		/// <summary>
		/// The folder's 101 slots hold folders first, then files. A 102nd entry throws and ends the
		/// listing.
		/// </summary>
		public Icon1[] ico;
		private int TopCutOff;
		private string Dir;
		/// <summary>
		/// X and Y are the layout cursor: the place of the last icon. X 0 means that no icon has
		/// been placed yet.
		/// </summary>
		private int X;
		private int Y;
		private System.Windows.Forms.ContextMenu m_menu;
		[AccessedThroughProperty("Timer1")]
		private System.Windows.Forms.Timer _Timer1;
		[AccessedThroughProperty("myScroll")]
		private global::kernel.VBLibrary.Scroll1 _myScroll;
		private IntPtr hwndMsgWindow;

		private System.Windows.Forms.Timer Timer1 {
			// The setter moves the Tick handler to the new timer, so ticks always reach
			// Timer1_Tick exactly once.
			get {
				return _Timer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_Timer1 != null) {
					_Timer1.Tick -= this.Timer1_Tick;
				}
				_Timer1 = value;
				if (_Timer1 != null) {
					_Timer1.Tick += this.Timer1_Tick;
				}
			}
		}
		private global::kernel.VBLibrary.Scroll1 myScroll {
			get {
				return _myScroll;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_myScroll = value;
			}
		}
		
		public FileMan1(IntPtr hwnd, int _w1, int _h1, string _dir, int _top = 0)
		{
			this.Click += this.FileMan1_Click;
			this.Paint += this.FileMan1_Paint;
			this.ico = new Icon1[101];
			this.X = 0;
			this.Y = 10;
				// The wait cursor stays up while the folder is read.
				Cursor.Current = Cursors.WaitCursor;
				this.hwndMsgWindow = hwnd;
				this.TopCutOff = _top;
				this.Dir = _dir;
				// The scroll bar gets the view's height less one and sits at the right edge.
				this.myScroll = new global::kernel.VBLibrary.Scroll1(checked(_h1 - 1));
				this.myScroll.Location = new Point(checked(_w1 - this.myScroll.Width), 1);
				this.LoadDir(ref _w1);
				// The menu is created empty; icon_menu_popup fills it each time it is shown.
				this.m_menu = new System.Windows.Forms.ContextMenu();
				Cursor.Current = Cursors.Default;
				this.Width = _w1;
				this.Height = _h1;
				this.Timer1 = new System.Windows.Forms.Timer();
				// Ten ticks of 100 ms make the one-second hold that Timer1_Tick counts. The timer
				// starts only on an icon press.
				this.Timer1.Interval = 100;
				this.Timer1.Enabled = false;
	
		}
		private void LoadDir(ref int _w1)
		{
			// num runs on from the folders into the files, so a file's index follows the last
			// folder's.
			int num =  0;
			bool failed = false;
			System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(this.Dir);
			foreach (System.IO.DirectoryInfo directoryInfo2 in directoryInfo.GetDirectories())
			{
				try
				{
					string iconName = "19";
					string caption = directoryInfo2.Name;
					string kind = "Folder";
					this.ico[num] = new Icon1(ref num, ref iconName, ref caption, ref kind, 2, false);
					// Layout: when the last X passes w - iconWidth - 85, a new row starts at x 10,
					// 85 px lower on QVGA and 45 px lower otherwise. Without a wrap, X steps 80 or
					// 60. For example, w 238 and icon width 32 give a limit of 121. Non-QVGA icons
					// go to 10, 70 and 130, and the fourth starts a row at y 55.
					if (this.X > checked(_w1 - this.ico[num].Width - 85))
					{
						this.X = 10;
						if (API.QVGA)
						{
							this.Y = checked(this.Y + 85);
						}
						else
						{
							this.Y = checked(this.Y + 45);
						}
					}
					else if (this.X == 0)
					{
						this.X = 10;
					}
					else if (API.QVGA)
					{
						this.X = checked(this.X + 80);
					}
					else
					{
						this.X = checked(this.X + 60);
					}
					this.ico[num].Location = new Point(this.X, this.Y);
					this.ico[num].MouseMove += this.iconMove;
					this.ico[num].MouseDown += this.iconMouseDown;
					this.ico[num].MouseUp += this.iconMouseUp;
					this.ico[num].DoubleClick += this.iconClick;
					this.Controls.Add(this.ico[num]);
					this.ico[num].BringToFront();
					num = checked(num + 1);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
					failed = true;
					break;
				}
			}
			if (!failed)
			{
				System.IO.FileInfo[] files = directoryInfo.GetFiles();
				for (int i = 0; i < files.Length; i = checked(i + 1))
				{
					System.IO.FileInfo fileInfo = files[i];
					try
					{
						// The icon image is API.ico_load + name + ".gif" when that file exists,
						// and "unknown" otherwise.
						string name = API.MIME(fileInfo.Name, ".");
						string text;
						if (System.IO.File.Exists(API.ico_load + name + ".gif"))
						{
							text = name;
						}
						else
						{
							text = "unknown";
						}
						string caption = fileInfo.Name;
						string kind = "File";
						this.ico[num] = new Icon1(ref num, ref text, ref caption, ref kind, 2, false);
						if (this.X > checked(_w1 - this.ico[num].Width - 85))
						{
							this.X = 10;
							if (API.QVGA)
							{
								this.Y = checked(this.Y + 85);
							}
							else
							{
								this.Y = checked(this.Y + 45);
							}
						}
						else if (this.X == 0)
						{
							this.X = 10;
						}
						else if (API.QVGA)
						{
							this.X = checked(this.X + 80);
						}
						else
						{
							this.X = checked(this.X + 60);
						}
						this.ico[num].Location = new Point(this.X, this.Y);
						this.ico[num].MouseMove += this.iconMove;
						this.ico[num].MouseDown += this.iconMouseDown;
						this.ico[num].MouseUp += this.iconMouseUp;
						this.ico[num].DoubleClick += this.iconClick;
						this.Controls.Add(this.ico[num]);
						this.ico[num].BringToFront();
						num = checked(num + 1);
					}
					catch (Exception ex3)
					{
						ProjectData.SetProjectError(ex3);
						ProjectData.ClearProjectError();
						break;
					}
				}
			}
			// The scroll bar receives the final row's Y. It is added last and raised so it stays
			// above the icons.
			this.myScroll.SetValue(this.Y);
			this.Controls.Add(this.myScroll);
			this.myScroll.BringToFront();
		}
		
		private void iconClick(object o, EventArgs e)
		{
			this.IconLibrary();
		}
		
		private void iconMouseDown(object sender, MouseEventArgs e)
		{
			// The hold count starts only when no count is already running.
			if (My.MyProject.Forms.kernel.MouseState == 0)
			{
				this.Timer1.Enabled = true;
			}
			API.LocationX = this.Parent.Location.X;
			API.LocationY = this.Parent.Location.Y;
			// The selected icon is the one at FileMan.IconArray, not sender.
			this.ico[FileMan.IconArray].SelectObject(true);
		}
		
		protected void icon_menu_popup(object sender, EventArgs e)
		{
			// Rebuilt on each popup. The "-" items are separators and get no handler.
			this.m_menu.MenuItems.Clear();
			System.Windows.Forms.MenuItem menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "Open";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem.Click += this.menuIcon_Click;
			menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "-";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "Beam File";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem.Click += this.menuIcon_Click;
			menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "Delete";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem.Click += this.menuIcon_Click;
			menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "Rename";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem.Click += this.menuIcon_Click;
			menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "-";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem = new System.Windows.Forms.MenuItem();
			menuItem.Text = "Properties";
			this.m_menu.MenuItems.Add(menuItem);
			menuItem.Click += this.menuIcon_Click;
			this.ico[FileMan.IconArray].SelectObject(true);
		}
		
		/// <summary>
		/// Posts the pressed icon: a folder is entered, a file started.
		/// </summary>
		public void IconLibrary()
		{
			// Files default to WM_OPT2 and folders use WM_OPT1. wParam carries FileMan.IconArray.
			int msg = myMessageWindowClass2.WM_OPT2;
			if (Operators.CompareString(FileMan.IconKey, "Folder", false) == 0) {
				msg = myMessageWindowClass2.WM_OPT1;
			}
			Microsoft.WindowsCE.Forms.Message m = Microsoft.WindowsCE.Forms.Message.Create(this.hwndMsgWindow, msg, new IntPtr(FileMan.IconArray), IntPtr.Zero);
			Microsoft.WindowsCE.Forms.MessageWindow.PostMessage(ref m);
		}

		/// <summary>
		/// A tap beside the icons raises the window and ends a rename: the file or folder takes
		/// the name typed in its icon's box, and the folder is listed again.
		/// </summary>
		private void FileMan1_Click(object sender, EventArgs e)
		{
			this.Parent.BringToFront();
			// Stops at the first icon holding a VBLibrary.TextBox, the rename box. With no such
			// box, the tap only raises the window.
			for (int n = 0; n < this.ico.Length; n++) {
				if (this.ico[n] == null) {
					continue;
				}
				foreach (System.Windows.Forms.Control c in this.ico[n].Controls) {
					global::kernel.VBLibrary.TextBox box = c as global::kernel.VBLibrary.TextBox;
					if (box == null) {
						continue;
					}
					string name = box.myText();
					// An empty name or an unchanged name moves nothing. Whether a folder or a file
					// is moved depends on FileMan.IconKey, the last pressed icon's kind.
					if (Operators.CompareString(name, "", false) != 0 && Operators.CompareString(name, FileMan.IconText[n], false) != 0) {
						if (Operators.CompareString(FileMan.IconKey, "Folder", false) == 0) {
							System.IO.Directory.Move(API.DirObject + FileMan.IconText[n], API.DirObject + name);
						} else {
							System.IO.File.Move(API.DirObject + FileMan.IconText[n], API.DirObject + name);
						}
					}
					// The input panel closes and the folder is listed again even when nothing was
					// renamed.
					My.MyProject.Forms.kernel.InputPanel1.Enabled = false;
					((Window1)this.Parent).UpdateMouse("", "Fileman");
					return;
				}
			}
		}

		private void iconMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				// Uses the same centring formula as Home1.iconMove, applied to FileMan.IconArray.
				this.ico[FileMan.IconArray].Location = new Point(checked((int)Math.Round(Control.MousePosition.X - API.LocationX - this.ico[FileMan.IconArray].Width / 2.0)), checked((int)Math.Round(Control.MousePosition.Y - API.LocationY - this.Location.Y - this.ico[FileMan.IconArray].Height / 2.0)));
			}
		}

		private void iconMouseUp(object sender, MouseEventArgs e)
		{
			// Releasing before ten ticks stops the timer and resets the count, so no menu appears.
			this.Timer1.Enabled = false;
			My.MyProject.Forms.kernel.MouseState = 0;
			this.ico[FileMan.IconArray].SelectObject(false);
		}

		/// <summary>
		/// A press held for a second pops the file menu.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			// Each tick adds one. At 10, one second at 100 ms, the timer stops, the menu is built
			// and shown at the cursor in client coordinates, and the count resets.
			My.MyProject.Forms.kernel.MouseState = checked(My.MyProject.Forms.kernel.MouseState + 1);
			if (My.MyProject.Forms.kernel.MouseState >= 10) {
				this.Timer1.Enabled = false;
				this.icon_menu_popup(this, e);
				this.m_menu.Show(this, this.PointToClient(Control.MousePosition));
				My.MyProject.Forms.kernel.MouseState = 0;
			}
		}

		private void menuIcon_Click(object sender, EventArgs e)
		{
			// The item's text picks the action. The path is DirObject plus the name of the icon at
			// FileMan.IconArray.
			string item = ((System.Windows.Forms.MenuItem)sender).Text;
			string path = API.DirObject + FileMan.IconText[FileMan.IconArray];
			if (Operators.CompareString(item, "Open", false) == 0) {
				this.IconLibrary();
			} else if (Operators.CompareString(item, "Beam File", false) == 0) {
				// Beam1 receives this view's size and the path; the instance is not kept.
				new Beam1(this.Width, this.Height, path);
			} else if (Operators.CompareString(item, "Delete", false) == 0) {
				if (Operators.CompareString(FileMan.IconKey, "Folder", false) == 0) {
					// Folders are deleted with their contents. After either kind of delete, the
					// folder is listed again.
					System.IO.Directory.Delete(path, true);
				} else {
					System.IO.File.Delete(path);
				}
				((Window1)this.Parent).UpdateMouse("", "Fileman");
			} else if (Operators.CompareString(item, "Rename", false) == 0) {
				this.ico[FileMan.IconArray].Rename();
			} else if (Operators.CompareString(item, "Properties", false) == 0) {
				System.IO.FileInfo info = new System.IO.FileInfo(path);
				// Shows the path and its last write time under the item's name.
				MessageBox.Show(path + "\r\n" + info.LastWriteTime.ToString(), FileMan.IconText[FileMan.IconArray]);
			}
		}
		
		private void FileMan1_Paint(object sender, PaintEventArgs e)
		{
			// Draws the border in API.TColor[2] at the full Width and Height.
			e.Graphics.DrawRectangle(new Pen(API.TColor[2]), 0, 0, this.Width, this.Height);
		}
	}
	public partial class Settings1 : System.Windows.Forms.Control
	{
		private System.Drawing.Icon Icon1;
		public Icon1[] ico;
		private int TopCutOff;
		private int X;
		private int Y;
		private IntPtr hwndMsgWindow;
		[AccessedThroughProperty("Timer1")]
		private System.Windows.Forms.Timer _Timer1;

		private System.Windows.Forms.Timer Timer1 {
			get {
				return _Timer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Timer1 = value;
			}
		}
		
		public Settings1(IntPtr hwnd, int _w1, int _h1, int _top = 0)
		{
			Paint += this.Settings1_Paint;
			this.ico = new Icon1[101];
			this.X = 0;
			this.Y = 10;
			this.hwndMsgWindow = hwnd;
			this.TopCutOff = _top;
			// The icons are read before the size is set, as in Home1.
			this.ReadIcons();
			this.Width = _w1;
			this.Height = _h1;
			Cursor.Current = Cursors.Default;
		}
		
		private void ReadIcons()
		{
			// Works like Home1's loading, but reads bin\Settings, passes 3 to Icon1 and wires no
			// MouseDown. index advances only after success, and a bad X or Y skips the icon and
			// reuses its slot.
			System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(API.AppPath + "\\bin\\Settings");
			int index = 0;
			System.IO.FileInfo[] files = directoryInfo.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				System.IO.FileInfo fileInfo = files[i];
				if (Strings.InStr(fileInfo.Name, ".ico", CompareMethod.Binary) != 0)
				{
					try
					{
						string iconName = API.ReadFromINI(API.AppPath + "\\bin\\Settings\\" + fileInfo.Name, "Icon");
						string caption = fileInfo.Name.Replace(".ico", "");
						string key = API.ReadFromINI(API.AppPath + "\\bin\\Settings\\" + fileInfo.Name, "Key");
						this.ico[index] = new Icon1(ref index, ref iconName, ref caption, ref key, 3, false);
						this.ico[index].Location = new Point(Conversions.ToInteger(API.ReadFromINI(API.AppPath + "\\bin\\Settings\\" + fileInfo.Name, "X")), Conversions.ToInteger(API.ReadFromINI(API.AppPath + "\\bin\\Settings\\" + fileInfo.Name, "Y")));
						this.ico[index].MouseMove += this.iconMove;
						this.ico[index].DoubleClick += this.iconClick;
						this.Controls.Add(this.ico[index]);
						index++;
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
			}
		}
		
		public void Resize1(int _w, int _h)
		{
			this.Width = _w;
			this.Height = _h;
		}
		
		private void iconClick(object o, EventArgs e)
		{
			this.IconLibrary();
		}
		
		private void iconMove(object sender, MouseEventArgs e)
		{
			// Unlike Home1, the vertical offset subtracts TopCutOff rather than this.Location.Y.
			// No MouseDown handler is wired here, so API.LocationX and LocationY hold whatever
			// value was last stored. A mouse, unlike a stylus, also moves unpressed.
			if (e.Button != MouseButtons.Left) {
				return;
			}
			this.ico[Settings.IconArray].Location = new Point(checked((int)Math.Round(Control.MousePosition.X - API.LocationX - this.ico[Settings.IconArray].Width / 2.0)), checked((int)Math.Round(Control.MousePosition.Y - API.LocationY - this.TopCutOff - this.ico[Settings.IconArray].Height / 2.0)));
			// Raising the dragged icon keeps it above the others as it passes them.
			this.ico[Settings.IconArray].BringToFront();
		}
		/// <summary>
		/// Posts the pressed setting to the window.
		/// </summary>
		public void IconLibrary()
		{
			// The same WM_OPT4 that Home1 posts for its other keys. While this page is shown,
			// UpdateMouse reads Settings.IconKey.
			Microsoft.WindowsCE.Forms.Message m = Microsoft.WindowsCE.Forms.Message.Create(this.hwndMsgWindow, myMessageWindowClass2.WM_OPT4, new IntPtr(Settings.IconArray), IntPtr.Zero);
			Microsoft.WindowsCE.Forms.MessageWindow.PostMessage(ref m);
		}

		private void Settings1_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(new Pen(API.TColor[2]), 0, 0, this.Width, this.Height);
		}
	}
	public partial class Plugin_Manager : System.Windows.Forms.Control
	{
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;
		private System.Drawing.Image Image1;
		/// <summary>
		/// The list's top. It is set on paint and read by MyBaseMove, so it is 0 until the first
		/// paint.
		/// </summary>
		private int CTop;
		private int i;
		private int[] LocArray;
		private string[] LocName;
		/// <summary>
		/// Full paths of the *.install files, read at construction and again after each removal.
		/// </summary>
		private string[] box;

		private TitleBar1 myTitleBar {
			get {
				return _myTitleBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_myTitleBar = value;
			}
		}
		
		public Plugin_Manager()
		{

			this.MouseMove += this.MyBaseMove;
			this.Paint += this.MyBasePaint;
			this.LocArray = new int[21];
			this.LocName = new string[21];
			// The image's width fixes the control's width, and its height is the least height of
			// the list area.
			this.Image1 = new Bitmap(API.ARTPath + "2017.png");
			string title = "Plugin Manager";
			string extra1 = "";
			string extra2 = "";
			this.myTitleBar = new TitleBar1(1, 0, 0, 0, this.Image1.Width, this.Image1.Height, 1, ref title, ref extra1, ref extra2);
			this.Width = this.Image1.Width;
	
			this.Controls.Add(this.myTitleBar);
			this.box = System.IO.Directory.GetFileSystemEntries(API.AppPath + "bin\\", "*.install");
		}
			/// <summary>
		/// Lists the installed packages (bin\*.install), one 20 px row each, under the title bar.
		/// </summary>
		private void MyBasePaint(object sender, PaintEventArgs e)
		{
			this.CTop = this.myTitleBar.Height;
			e.Graphics.DrawImage(this.Image1, 0, this.CTop);
			// For example, image height 200 and 3 packages give max(200, 70) = 200; 12 packages
			// give max(200, 250) = 250.
			this.Height = checked(this.CTop + Math.Max(this.Image1.Height, this.box.Length * 20 + 10));
			for (this.i = 0; this.i < this.box.Length; this.i++) {
				// Row i is drawn at CTop + 5 + 20i with its extension stripped.
				e.Graphics.DrawString(System.IO.Path.GetFileNameWithoutExtension(this.box[this.i]), API.FontSize2, new SolidBrush(Color.Black), 10f, (float)checked(this.CTop + 5 + this.i * 20));
			}
		}

		/// <summary>
		/// Pressed on a package's row, it is marked for removal: its list becomes a .uninstall,
		/// whose files the next boot deletes.
		/// </summary>
		private void MyBaseMove(object sender, MouseEventArgs e)
		{
			// For example, CTop 20 and e.Y 67 give (67 - 25) / 20 = 2, the third row. Integer
			// division truncates toward zero, so points just above the list would also give row 0;
			// the e.Y < CTop + 5 test rejects them.
			int row = (e.Y - this.CTop - 5) / 20;
			if (e.Button != MouseButtons.Left | e.Y < this.CTop + 5 | row >= this.box.Length) {
				return;
			}
			// Path.ChangeExtension swaps ".install" for ".uninstall", and the list is re-read so
			// the package drops out.
			System.IO.File.Move(this.box[row], System.IO.Path.ChangeExtension(this.box[row], ".uninstall"));
			this.box = System.IO.Directory.GetFileSystemEntries(API.AppPath + "bin\\", "*.install");
			this.Invalidate();
		}
	}
}
