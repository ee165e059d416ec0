/*
 * Draws a window's title bar and handles its buttons, dragging and minimising. The bar's parent is
 * the window. A drag moves it, close removes it from its own parent, and minimise hides it and
 * registers a tray entry with the kernel form's InternalTSKbar. After that, TM polls
 * API.ActiveTray every half second to show the window again. ButtonAt and the paint handler place
 * the buttons by the same right-to-left rule, so hit tests match what is drawn.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace kernel
{
	public partial class TitleBar1 : Control
	{
		[AccessedThroughProperty("TM")]
		private Timer _TM;

		private Image TopBar;

		/// <summary>
		/// Close, minimise and keyboard pictures, in the order of the indexes ButtonAt returns.
		/// </summary>
		private Image[] Image;

		/// <summary>
		/// Public flags: a value of 1 turns the feature on and any other value leaves it off.
		/// </summary>
		public int x;

		public int max;

		public int min;

		public int key;

		private bool keyboard;

		private string text1;

		private string trayid;

		private string tray;

		private string valX;

		private int _max;

		private int move1;

		private int originalW;

		private int originalH;

		/// <summary>
		/// Where the last press landed, in bar coordinates. MouseMove and MouseUp compare against
		/// it.
		/// </summary>
		private int originalX;

		private int originalY;

		/// <summary>
		/// Setting TM moves the Tick handler to the new timer.
		/// </summary>
		private Timer TM
		{
			get
			{
				return this._TM;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.TM_Tick);
				if (this._TM != null)
				{
					this._TM.Tick -= value2;
				}
				this._TM = value;
				if (this._TM != null)
				{
					this._TM.Tick += value2;
				}
			}
		}

		/// <summary>
		/// A window's title bar: _x, _min and _key show its close, minimise and keyboard buttons
		/// (right to left), _max lets a double-click minimise it and move lets it be dragged. w is
		/// the bar's width; a minimised window shows trayPic (app\3\) in the tray under trayId.
		/// </summary>
		public TitleBar1(int _x, int _max, int _min, int _key, int w, int h, int move, ref string title, ref string trayId, ref string trayPic)
		{
			this.Paint += new PaintEventHandler(this.TitleBar1_Paint);
			this.MouseDown += new MouseEventHandler(this.TitleBar1_MouseDown);
			this.MouseMove += new MouseEventHandler(this.TitleBar1_MouseMove);
			this.MouseUp += new MouseEventHandler(this.TitleBar1_MouseUp);
			this.DoubleClick += new EventHandler(this.TitleBar1_DoubleClick);
			this.x = _x;
			this.max = _max;
			this.min = _min;
			this.key = _key;
			this.originalW = w;
			this.originalH = h;
			this.move1 = move;
			this.text1 = title;
			this.trayid = trayId;
			this.tray = trayPic;
			this.TopBar = new Bitmap(API.img_frm[0]);
			this.Image = new Image[3];
			this.Image[0] = new Bitmap(API.img_frm[1]);
			this.Image[1] = new Bitmap(API.img_frm[2]);
			this.Image[2] = new Bitmap(API.img_frm[3]);
			this.Width = w;
			this.Height = this.TopBar.Height;
			this.TM = new Timer();
			this.TM.Interval = 500;
			this.TM.Enabled = false;
		}

		/// <summary>
		/// The button under X: 0 close, 1 minimise, 2 keyboard, -1 none. Shown buttons stand right
		/// to left, each its image's width apart.
		/// </summary>
		private int ButtonAt(int X)
		{
			// Example: width 240 with all three buttons 16 wide gives close 222–237, minimise
			// 204–219 and keyboard 186–201. The 2-pixel gaps hit nothing, and hidden buttons take
			// no space.
			int right = this.Width;
			int[] shown = new int[] { this.x, this.min, this.key };
			for (int n = 0; n <= 2; n++)
			{
				if (shown[n] != 1)
				{
					continue;
				}
				if (X >= right - this.Image[n].Width - 2 & X < right - 2)
				{
					return n;
				}
				right = right - this.Image[n].Width - 2;
			}
			return -1;
		}

		private void TitleBar1_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(this.TopBar, 0, 0, this.Width, this.Height);
			// The title starts 4 pixels from the left, centred vertically.
			e.Graphics.DrawString(this.text1, API.FontSize2, new SolidBrush(API.TColor[3]), 4f, (float)((this.Height - API.FontSize2.Height) / 2.0));
			int right = this.Width;
			int[] shown = new int[] { this.x, this.min, this.key };
			for (int n = 0; n <= 2; n++)
			{
				if (shown[n] == 1)
				{
					// right moves before each image is drawn, so each image's left edge is the hit
					// start that ButtonAt uses.
					right = right - this.Image[n].Width - 2;
					e.Graphics.DrawImage(this.Image[n], new Rectangle(right, (this.Height - this.Image[n].Height) / 2, this.Image[n].Width, this.Image[n].Height), 0, 0, this.Image[n].Width, this.Image[n].Height, GraphicsUnit.Pixel, API.m_mattr);
				}
			}
		}

		/// <summary>
		/// Keeps where the bar was taken, for the drag, and raises the window.
		/// </summary>
		private void TitleBar1_MouseDown(object sender, MouseEventArgs e)
		{
			this.originalX = e.X;
			this.originalY = e.Y;
			base.Parent.BringToFront();
		}

		private void TitleBar1_MouseMove(object sender, MouseEventArgs e)
		{
			// A drag needs move set to 1, the left button down, and a press that did not start on
			// a button. Each move event shifts the window by the pointer's offset from the press
			// point, and ReFresh1 then publishes the new position.
			if (this.move1 == 1 & e.Button == MouseButtons.Left & this.ButtonAt(this.originalX) == -1)
			{
				base.Parent.Location = new Point(base.Parent.Location.X + e.X - this.originalX, base.Parent.Location.Y + e.Y - this.originalY);
				this.ReFresh1();
			}
		}

		private void TitleBar1_MouseUp(object sender, MouseEventArgs e)
		{
			int button = this.ButtonAt(e.X);
			// A button acts only when the release lands on the same button as the press, so
			// sliding off cancels it. When neither is on a button, nothing happens.
			if (button != this.ButtonAt(this.originalX))
			{
				return;
			}
			if (button == 0)
			{
				if (Operators.CompareString(this.trayid, "", false) != 0)
				{
					My.MyProject.Forms.kernel.InternalTSKbar.delTray(this.trayid);
				}
				// Close drops the tray entry if there is a tray id, then removes the window from
				// its container.
				base.Parent.Parent.Controls.Remove(base.Parent);
			}
			else if (button == 1)
			{
				this.MinimizeSub();
			}
			else if (button == 2)
			{
				// The keyboard toggle uses the input panel's current Enabled value, not the stored
				// flag.
				this.keyboard = !My.MyProject.Forms.kernel.InputPanel1.Enabled;
				My.MyProject.Forms.kernel.InputPanel1.Enabled = this.keyboard;
			}
		}

		/// <summary>
		/// Hides the window and puts its picture in the tray; TM shows it again once the tray
		/// entry is tapped.
		/// </summary>
		public void MinimizeSub()
		{
			My.MyProject.Forms.kernel.InternalTSKbar.setTray(this.trayid, this.tray);
			base.Parent.Visible = false;
			this.TM.Enabled = true;
		}

		private void TitleBar1_DoubleClick(object sender, EventArgs e)
		{
			// A double-click minimises only when max and move are both 1.
			if ((this.max == 1) & (this.move1 == 1))
			{
				this.MinimizeSub();
			}
		}

		/// <summary>
		/// Copies the window's location into API.LocationX and API.LocationY, storing 1 in place of
		/// 0: a window at (0, 45) gives 1 and 45.
		/// </summary>
		public void ReFresh1()
		{
			if (base.Parent.Location.X == 0)
			{
				API.LocationX = 1;
			}
			else
			{
				API.LocationX = base.Parent.Location.X;
			}
			if (base.Parent.Location.Y == 0)
			{
				API.LocationY = 1;
			}
			else
			{
				API.LocationY = base.Parent.Location.Y;
			}
		}

		private void TM_Tick(object sender, EventArgs e)
		{
			try
			{
				// When the tray entry with this id becomes active, ActiveTray is cleared, the
				// entry is removed, the window is shown and polling stops. Exceptions are cleared
				// so the timer keeps ticking.
				if (Operators.CompareString(API.ActiveTray, this.trayid, false) == 0)
				{
					API.ActiveTray = "";
					My.MyProject.Forms.kernel.InternalTSKbar.delTray(this.trayid);
					base.Parent.Visible = true;
					this.TM.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
