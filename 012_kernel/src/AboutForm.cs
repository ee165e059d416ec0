/*
 * Shows a credits picture, taken from the assembly's embedded resources, under a title bar that
 * has only a close button and can be dragged. The constructor sizes the control from the picture
 * and the bar, and the paint handler draws the picture below the bar. Both read API.img_res: when
 * it converts to 64 the picture is used at full size, and otherwise at half size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
namespace kernel
{
	public class AboutForm : Control
	{
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;

		private Image Image1;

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

		public AboutForm()
		{
			base.Paint += new PaintEventHandler(this.AboutForm_Paint);
			this.Image1 = new Bitmap(API.asm.GetManifestResourceStream("kernel.Credits.png"));
			string title = "About SimpleOS";
			string extra1 = "";
			string extra2 = "";
			// The bar starts as wide as the picture. Its width is set again once the control's own
			// size is known.
			this.myTitleBar = new TitleBar1(1, 0, 0, 0, this.Image1.Width, 0, 1, ref title, ref extra1, ref extra2);
			if (Conversions.ToDouble(API.img_res) == 64.0)
			{
				checked
				{
					this.Size = new Size(this.Image1.Width, this.Image1.Height + this.myTitleBar.Height);
				}
			}
			else
			{
				checked
				{
					// In half-size layout a 240×320 picture gives a control 120 wide and 160 plus
					// the bar's height tall.
					this.Size = new Size((int)System.Math.Round(unchecked((double)this.Image1.Width) / 2.0), (int)System.Math.Round(unchecked((double)this.Image1.Height) / 2.0 + (double)this.myTitleBar.Height));
				}
			}
			this.myTitleBar.Width = base.Width;
			base.Controls.Add(this.myTitleBar);
		}

		private void AboutForm_Paint(object sender, PaintEventArgs e)
		{
			if (Conversions.ToDouble(API.img_res) == 64.0)
			{
				e.Graphics.DrawImage(this.Image1, new System.Drawing.Rectangle(0, this.myTitleBar.Height, this.Image1.Width, this.Image1.Height), 0, 0, this.Image1.Width, this.Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
			}
			else
			{
				// The source rectangle is still the whole picture, so GDI+ scales it down into the
				// half-size destination.
				e.Graphics.DrawImage(this.Image1, checked(new System.Drawing.Rectangle(0, this.myTitleBar.Height, (int)System.Math.Round(unchecked((double)this.Image1.Width) / 2.0), (int)System.Math.Round(unchecked((double)this.Image1.Height) / 2.0))), 0, 0, this.Image1.Width, this.Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
			}
		}
	}
}
