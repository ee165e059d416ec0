/*
 * Draws a 640 px taskbar with one button per top-level window, leaving out windows titled
 * SimpleOS, Desktop or Programs, and acts on the button under the pointer. Each paint enumerates
 * the windows into windows again. Task_Open walks the same array with the same filter, so a tap
 * finds the button that was drawn there only while the list has not changed since the last paint.
 * A press starts Timer1, which counts its ticks in the main form's shared MouseState. A quick
 * release opens the window; a long press shows the menu instead, and its items call Task_Open.
 */
namespace kernel
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Text;
	using global::System.Drawing;
	using global::System.Runtime.CompilerServices;
	using global::System.Windows;
	using global::System.Windows.Forms;
	using global::Microsoft.VisualBasic.CompilerServices;
	using global::Microsoft.VisualBasic;
	
	public partial class TaskBar1 : Control
	{
		public Image Image1;
		
		private int _X;
		
		private int _Y;
		
		[AccessedThroughProperty("Picture1")]
		private PictureBox _Picture1;
		private PictureBox Picture1
		{
			get
			{
				return this._Picture1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler value2 = new MouseEventHandler(Picture1_MouseUp);
				MouseEventHandler obj = new MouseEventHandler(Picture1_MouseDown);
				PaintEventHandler value4 = new PaintEventHandler(Picture1_Paint);
				MouseEventHandler value5 = new MouseEventHandler(TaskBar1_MouseMove);
				if (!(this._Picture1 == null))
				{
					this._Picture1.MouseUp -= value2;
					this._Picture1.MouseDown -= obj;
					this._Picture1.Paint -= value4;
					this._Picture1.MouseMove -= value5;
				}
				this._Picture1 = value;
				if (!(this._Picture1 == null))
				{
					this._Picture1.MouseUp += value2;
					this._Picture1.MouseDown += obj;
					this._Picture1.Paint += value4;
					this._Picture1.MouseMove += value5;
				}
			}
		}
		
		/// <summary>
		/// Filled by Picture1_Paint. Task_Open loops over it, so at least one paint must have run
		/// before it is called.
		/// </summary>
		private TaskManager.Window[] windows;
		
		private string[] listTS = new string[21];
		
		private int i = 0;
		
		private int a = 0;

		/// <summary>
		/// The left edge of the button being tested, kept as a string and converted to a double on
		/// each use.
		/// </summary>
		private string x2_right = Conversions.ToString(0);
		
		private ContextMenu m_menu;
		
		public TaskBar1() : base()
		{
			this.Image1 = new Bitmap(API.img_stt[4]);
			this.Picture1 = new PictureBox();
			this.Picture1.Image = this.Image1;
			this.Picture1.Location = new Point(0, 0);
			this.Picture1.Size = new Size(640, this.Image1.Height);
			this.Picture1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.Controls.Add(this.Picture1);
			this.Width = 640;
			this.Height = this.Image1.Height;
			this.m_menu = new ContextMenu();
			this.Timer1 = new System.Windows.Forms.Timer();
			// At 100 ms per tick, ten ticks make the long press. Picture1_MouseDown switches the
			// timer on.
			this.Timer1.Interval = 100;
			this.Timer1.Enabled = false;
			// Programs start and end on their own: the buttons are drawn anew every 2 s.
			System.Windows.Forms.Timer repaint = new System.Windows.Forms.Timer();
			repaint.Interval = 2000;
			repaint.Tick += new EventHandler(this.Repaint_Tick);
			repaint.Enabled = true;
		}

		private void Repaint_Tick(object sender, EventArgs e)
		{
			this.Picture1.Invalidate();
		}
		
		/// <summary>
		/// t "" activates the found window, "1" closes it, "2" calls CloseApps and "3" does
		/// nothing. The counter a counts every window walked, the skipped ones included, so it
		/// indexes windows directly. With 80 px buttons, windows Desktop, Mail, Notes and _X at
		/// 100: Desktop is skipped (a is 1), Mail spans 0 to 80, then Notes spans 80 to 160 and
		/// matches with a at 2.
		/// </summary>
		public void Task_Open(string t) {
			this.a = 0;
			x2_right = Conversions.ToString(0);
			foreach (TaskManager.Window win in windows) {
				if ((((Operators.CompareString(win.ToString(), "SimpleOS", false) != 0) 
							& (Operators.CompareString(win.ToString(), "Desktop", false) != 0)) 
							& (Operators.CompareString(win.ToString(), "Programs", false) != 0))) {
					if (((this._X >= Conversions.ToDouble(x2_right)) 
								& (this._X <= (Conversions.ToDouble(x2_right) + this.Image1.Width)))) {
						break;
					}
					x2_right = Conversions.ToString((Conversions.ToDouble(x2_right) + this.Image1.Width));
				}
				this.a++;
			}
			// A tap right of the last button leaves a equal to windows.Length.
			if ((this.a >= windows.Length)) {
				// Nevarēt atvērt šādu programmu
				return; 
			}
			// MouseState is cleared before acting, so a finished long press does not carry over.
			global::kernel.My.MyProject.Forms.kernel.MouseState = 0;
			if ((Operators.CompareString(t, "", false) == 0)) {
				TaskManager.WindowHelper.ActivateWindow(this.windows[this.a].Handle);
			} else if ((Operators.CompareString(t, "1", false) == 0)) {
				TaskManager.WindowHelper.CloseWindow(this.windows[this.a].Handle);
			} else if ((Operators.CompareString(t, "2", false) == 0)) {
				TaskManager.WindowHelper.CloseApps();
			} else if ((Operators.CompareString(t, "3", false) == 0)) {
			}
			this.Picture1.Invalidate();
		}
		
		private void TaskBar1_MouseMove(object sender, MouseEventArgs e)
		{
			// The position is kept so Task_Open can find the button and the menu can open at _X.
			this._X = e.X;
			this._Y = e.Y;
		}
		
		private void Picture1_MouseDown(object sender, MouseEventArgs e)
		{
			// The timer starts only when no count is left from an earlier long press.
			if ((global::kernel.My.MyProject.Forms.kernel.MouseState == 0)) {
				this.Timer1.Enabled = true;
			}
		}
		
		[AccessedThroughProperty("Timer1")]
		private System.Windows.Forms.Timer _Timer1;
		private System.Windows.Forms.Timer Timer1
		{
			get
			{
				return this._Timer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(Timer1_Tick);
				if (this._Timer1 != null)
				{
					this._Timer1.Tick -= value2;
				}
				this._Timer1 = value;
				if (this._Timer1 != null)
				{
					this._Timer1.Tick += value2;
				}
			}
		}
		
		/// <summary>
		/// Lists the running programs' windows and draws a button for each, with its icon
		/// (app\1\, named in task.conf) and its title.
		/// </summary>
		private void Picture1_Paint(object sender, PaintEventArgs e)
		{
			this.windows = TaskManager.WindowHelper.EnumerateTopWindows();
			int x = 0;
			foreach (TaskManager.Window win in windows) {
				string title = win.ToString();
				if ((((Operators.CompareString(title, "SimpleOS", false) != 0) 
							& (Operators.CompareString(title, "Desktop", false) != 0)) 
							& (Operators.CompareString(title, "Programs", false) != 0))) {
					e.Graphics.DrawImage(this.Image1, x, 0);
					try {
						// A missing icon file throws here. The button is then drawn without an
						// icon, and its title starts 4 px into the button.
						Image icon = new Bitmap(API.ARTPath + "app\\1\\" + global::kernel.My.MyProject.Forms.kernel.GetModIcon(title) + ".gif");
						e.Graphics.DrawImage(icon, new Rectangle((x + 2), ((this.Height - icon.Height) / 2), icon.Width, icon.Height), 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, API.m_mattr);
						x = x + icon.Width;
					} catch (Exception ex) {
					}
					e.Graphics.DrawString(title, API.FontSize2, new SolidBrush(API.TColor[3]), new RectangleF((x + 4), 0, (this.Image1.Width - 4), this.Height));
					// x moves on to the next button edge: with 80 px buttons and a 16 px icon, x
					// goes from 16 to 16 - 16 + 80 = 80. Without an icon, 0 also becomes 80.
					x = ((x - (x % this.Image1.Width)) + this.Image1.Width);
				}
			}
		}
		
		/// <summary>
		/// A tap opens the window under it; after a long press the menu has already been shown.
		/// </summary>
		private void Picture1_MouseUp(object sender, MouseEventArgs e)
		{
			// Stops the count, so a release before ten ticks never shows the menu.
			this.Timer1.Enabled = false;
			this._X = e.X;
			// A nonzero MouseState means the press was counted as long, and the menu has already
			// dealt with it.
			if ((global::kernel.My.MyProject.Forms.kernel.MouseState == 0)) {
				this.Task_Open("");
			}
			global::kernel.My.MyProject.Forms.kernel.MouseState = 0;
		}
		
		/// <summary>
		/// A press held for a second pops the window menu.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			global::kernel.My.MyProject.Forms.kernel.MouseState++;
			// Turning the timer off at 10 means the menu is shown only once per press.
			if ((global::kernel.My.MyProject.Forms.kernel.MouseState >= 10)) {
				this.Timer1.Enabled = false;
				this.icon_menu_popup(this, e);
				this.m_menu.Show(this, new Point(this._X, 0));
			}
		}
		
		private void menuIcon_Click(object sender, EventArgs e)
		{
			string item = ((MenuItem) sender).Text;
			if ((Operators.CompareString(item, "Open", false) == 0)) {
				this.Task_Open("");
			} else if ((Operators.CompareString(item, "Kill Task", false) == 0)) {
				this.Task_Open("1");
			} else if ((Operators.CompareString(item, "Kill All", false) == 0)) {
				this.Task_Open("2");
			}
		}
		
		protected void icon_menu_popup(object sender, EventArgs e)
		{
			// The items are rebuilt on every popup, and Clear keeps them from piling up. The "-"
			// separator gets no Click handler.
			this.m_menu.MenuItems.Clear();
			MenuItem menuI = new MenuItem();
			menuI.Text = "Open";
			this.m_menu.MenuItems.Add(menuI);
			menuI.Click += new EventHandler(this.menuIcon_Click);
			menuI = new MenuItem();
			menuI.Text = "Kill Task";
			this.m_menu.MenuItems.Add(menuI);
			menuI.Click += new EventHandler(this.menuIcon_Click);
			menuI = new MenuItem();
			menuI.Text = "-";
			this.m_menu.MenuItems.Add(menuI);
			menuI = new MenuItem();
			menuI.Text = "Kill All";
			this.m_menu.MenuItems.Add(menuI);
			menuI.Click += new EventHandler(this.menuIcon_Click);
		}
	}
}
