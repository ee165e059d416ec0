/*
 * Shows a welcome picture with four text links. The constructor sizes the control and a PictureBox
 * according to API.img_res. The PictureBox setter wires Picture1_Paint and Wd5f_MouseD, so the
 * picture and the links are painted into the box, and presses on the box are tested against rows
 * placed at multiples of CTop. The About row opens an AboutForm centred on the screen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace kernel
{
	public class WelcomeForm : Control
	{
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;

		private Image Image1;

		/// <summary>
		/// Row pitch set by the paint handler: 60 at full size and 30 at half. The mouse handler
		/// reads it, so it holds 0 until the first paint.
		/// </summary>
		private int CTop;

		[AccessedThroughProperty("PictureBox1")]
		private PictureBox _PictureBox1;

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

		public WelcomeForm()
		{
			base.BackColor = System.Drawing.Color.Black;
			this.PictureBox1 = new PictureBox();
			this.Image1 = new Bitmap(API.asm.GetManifestResourceStream("kernel.cat2.jpg"));
			string title = "Welcome to SimpleOS";
			string extra1 = "";
			string extra2 = "";
			// The bar's width is set again once the control's size is known.
			this.myTitleBar = new TitleBar1(1, 0, 0, 0, this.Image1.Width, this.Image1.Height, 1, ref title, ref extra1, ref extra2);
			this.PictureBox1.BackColor = System.Drawing.Color.Black;
			if (Conversions.ToDouble(API.img_res) == 64.0)
			{
				this.PictureBox1.Location = new Point(40, this.myTitleBar.Height);
				checked
				{
					// At full size there are 40 pixels left of the picture box and 20 to its
					// right. At half size the picture is halved, with 10 pixels left and 20 right.
					this.Size = new Size(this.Image1.Width + 60, this.Image1.Height + this.myTitleBar.Height + 3);
				}
			}
			else
			{
				this.PictureBox1.Location = new Point(10, this.myTitleBar.Height);
				checked
				{
					this.Size = new Size((int)System.Math.Round(unchecked((double)this.Image1.Width) / 2.0 + 30.0), (int)System.Math.Round(unchecked((double)this.Image1.Height) / 2.0 + (double)this.myTitleBar.Height + 3.0));
				}
			}
			// The box takes the picture's full size in both modes, and the part outside the
			// control's bounds is clipped.
			this.PictureBox1.Size = new Size(this.Image1.Width, this.Image1.Height);
			this.myTitleBar.Width = base.Width;
			base.Controls.Add(this.myTitleBar);
			base.Controls.Add(this.PictureBox1);
		}

		private void Picture1_Paint(object sender, PaintEventArgs e)
		{
			// The brush and font are made on each paint and disposed of at its end.
			SolidBrush brush = new SolidBrush(System.Drawing.Color.White);
			Font myFont = new Font("Arial", 7f, System.Drawing.FontStyle.Regular);
			if (Conversions.ToDouble(API.img_res) == 64.0)
			{
				this.CTop = 60;
				// The picture is scaled into a fixed 230×318 rectangle, or 115×159 at half size,
				// whatever its real size.
				e.Graphics.DrawImage(this.Image1, new System.Drawing.Rectangle(0, 0, 230, 318), 0, 0, this.Image1.Width, this.Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
			}
			else
			{
				e.Graphics.DrawImage(this.Image1, new System.Drawing.Rectangle(0, 0, 115, 159), 0, 0, this.Image1.Width, this.Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
				this.CTop = 30;
			}
			checked
			{
				// At full size the rows sit at y 60, 120, 180 and 240.
				e.Graphics.DrawString("Help", myFont, brush, 8f, (float)this.CTop);
				e.Graphics.DrawString("Explore", myFont, brush, 8f, (float)(this.CTop * 2));
				e.Graphics.DrawString("Register", myFont, brush, 8f, (float)(this.CTop * 3));
				e.Graphics.DrawString("About", myFont, brush, 8f, (float)(this.CTop * 4));
			}
			brush.Dispose();
			myFont.Dispose();
		}

		private void Wd5f_MouseD(object sender, MouseEventArgs e)
		{
			// Each row's hit band spans x 6–99 and the 19 pixels below its top. With CTop 30, the
			// Help band is y 31–49.
			if ((double)e.X > 5.0 & (double)e.X < 100.0 & (double)e.Y > (double)this.CTop & checked((double)e.Y < (double)(this.CTop + 20)))
			{
				MessageBox.Show("visit http://simpleos.example");
				return;
			}
			if ((double)e.X > 5.0 & (double)e.X < 100.0 & (double)e.Y > (double)(this.CTop * 2) & checked((double)e.Y < (double)(this.CTop * 2 + 20)))
			{
				// A press on Explore returns without doing anything.
				return;
			}
			if ((double)e.X > 5.0 & (double)e.X < 100.0 & (double)e.Y > (double)(this.CTop * 3) & checked((double)e.Y < (double)(this.CTop * 3 + 20)))
			{
				MessageBox.Show("SimpleOS is in development stage, and not commercial yet ...so enjoy");
				return;
			}
			// This test is inverted: any press outside the About band returns, so only About falls
			// through.
			if ((double)e.X <= 5.0 || (double)e.X >= 100.0 || (double)e.Y <= (double)(this.CTop * 4) || checked((double)e.Y >= (double)(this.CTop * 4 + 20)))
			{
				return;
			}
			AboutForm aboutForm = new AboutForm();
			// Example: on a 240×320 screen, a 120×200 form is placed at (60, 60).
			aboutForm.Location = checked(new Point((int)System.Math.Round((double)API.ScreenX / 2.0 - (double)aboutForm.Width / 2.0), (int)System.Math.Round((double)API.ScreenY / 2.0 - (double)aboutForm.Height / 2.0)));
			base.Parent.Controls.Add(aboutForm);
			aboutForm.BringToFront();
		}

		internal virtual PictureBox PictureBox1
		{
			get
			{
				return this._PictureBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The setter moves the paint and mouse-down handlers to the new picture box.
				PaintEventHandler value2 = new PaintEventHandler(this.Picture1_Paint);
				MouseEventHandler value3 = new MouseEventHandler(this.Wd5f_MouseD);
				if (this._PictureBox1 != null)
				{
					this._PictureBox1.Paint -= value2;
					this._PictureBox1.MouseDown -= value3;
				}
				this._PictureBox1 = value;
				if (this._PictureBox1 != null)
				{
					this._PictureBox1.Paint += value2;
					this._PictureBox1.MouseDown += value3;
				}
			}
		}
	}
}
