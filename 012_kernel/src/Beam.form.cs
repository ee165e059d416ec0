/*
 * Shows a "Beam File" panel and, while it is being built, starts \Windows\Beam.exe through
 * Wireless.CreateProc, passing the file name as its command line. The caller gives the width. The
 * height comes from frame picture 15, the title bar and a 12-pixel margin. Painting puts the
 * picture against the right edge under the bar and outlines the panel in blue, and a press on the
 * panel raises it above its siblings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
namespace kernel
{
	public partial class Beam1 : Control
	{
		private Label label_main;

		private string int1;

		private string int2;

		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;

		private Image Image1;

		[AccessedThroughProperty("Timer1")]
		private Timer _Timer1;

		private TitleBar1 myTitleBar
		{
			get
			{
				return this._myTitleBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._myTitleBar = value;
			}
		}

		/// <summary>
		/// Setting Timer1 moves the Tick handler from the old timer to the new one, so replacing
		/// the timer never leaves two timers wired to it.
		/// </summary>
		public virtual Timer Timer1
		{
			get
			{
				return this._Timer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.Timer1_Tick);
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

		public Beam1(int _w1, int _h1, string filename)
		{
			base.Paint += new PaintEventHandler(this.Beam1_Paint);
			base.MouseDown += new MouseEventHandler(this.Beam1_MouseDown);
			this.Image1 = new Bitmap(API.img_frm[15]);
			base.Width = _w1;
			string title = "Beam File";
			string extra1 = "";
			string extra2 = "";
			// The bar shows only a close button and can be dragged; it has no tray id.
			this.myTitleBar = new TitleBar1(1, 0, 0, 0, _w1, _h1, 1, ref title, ref extra1, ref extra2);
			this.myTitleBar.Width = base.Width;
			base.Controls.Add(this.myTitleBar);
			checked
			{
				// Example: a 100-pixel picture and a 20-pixel bar give a height of 132.
				base.Height = this.Image1.Height + this.myTitleBar.Height + 12;
				this.InitializeComponent();
				this.Timer1 = new Timer();
				// The timer is created with a 10-second interval but left disabled.
				this.Timer1.Interval = 10000;
				this.Timer1.Enabled = false;
				// With null as the third argument, CreateProc supplies its own ProcessInfo.
				Wireless.CreateProc("\\Windows\\Beam.exe", filename, null);
				base.Parent?.Controls.Remove(this);
			}
		}

		private void Beam1_Paint(object sender, PaintEventArgs e)
		{
			// The picture's right edge sits 3 pixels inside the panel, 10 pixels below the bar.
			e.Graphics.DrawImage(this.Image1, this.Width - this.Image1.Width - 3, this.myTitleBar.Height + 10);
			e.Graphics.DrawRectangle(new Pen(Color.Blue), 0, 0, this.Width - 1, this.Height - 1);
		}

		private void InitializeComponent()
		{
			this.label_main = new Label();
			this.label_main.Location = new Point(11, 60);
			this.label_main.Font = new Font("Tahoma", 7f, FontStyle.Regular);
			this.label_main.Text = "Unknown";
			this.label_main.TextAlign = ContentAlignment.TopCenter;
			base.Controls.Add(this.label_main);
		}

		private void Beam1_MouseDown(object sender, MouseEventArgs e)
		{
			base.BringToFront();
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
		}
	}
}
