/*
 * Wraps a ListBox and a Scroll1 in a control of fixed size, and callers fill the list through
 * DataSource. The list is placed at (-2, -2) and made 50 pixels wider and three times taller than
 * the control, so its edges and right side extend past the control's bounds. The Scroll1 sits on
 * the right edge, its width set by frame picture 5.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace kernel.VBLibrary
{
	public class f : Control
	{
		/// <summary>
		/// Only slot 5 is filled: the picture whose width places the scroll control.
		/// </summary>
		private System.Drawing.Image[] Image;

		[AccessedThroughProperty("ListBox1")]
		private ListBox _ListBox1;

		[AccessedThroughProperty("myScroll")]
		private Scroll1 _myScroll;

		private ListBox ListBox1
		{
			get
			{
				return this._ListBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ListBox1 = value;
			}
		}

		/// <summary>
		/// Setting myScroll moves the MouseMove handler to the new scroll control.
		/// </summary>
		public virtual Scroll1 myScroll
		{
			get
			{
				return this._myScroll;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler value2 = new MouseEventHandler(this.Scroll_MouseMove);
				if (this._myScroll != null)
				{
					this._myScroll.MouseMove -= value2;
				}
				this._myScroll = value;
				if (this._myScroll != null)
				{
					this._myScroll.MouseMove += value2;
				}
			}
		}

		public f(int _W, int _h)
		{
			this.Paint += new PaintEventHandler(this.me_Paint);
			checked
			{
				this.Image = new System.Drawing.Image[6];
				this.ListBox1 = new ListBox();
				this.myScroll = new Scroll1(_h);
				this.Image[5] = new Bitmap(API.img_frm[5]);
				base.Width = _W;
				base.Height = _h;
				this.ListBox1.Font = API.FontSize;
				this.ListBox1.Location = new Point(-2, -2);
				this.ListBox1.Size = new Size(base.Width + 50, base.Height * 3);
				// The offset equals the picture's width, which puts the scroll control flush with
				// the right edge.
				this.myScroll.Location = new Point(base.Width - this.Image[5].Width, 0);
				// The scroll control is added first, so it is first in Controls and sits above the
				// list where they overlap.
				base.Controls.Add(this.myScroll);
				base.Controls.Add(this.ListBox1);
			}
		}

		/// <summary>
		/// Whatever object is passed becomes the list's data source; GetObjectValue copies only
		/// boxed value types.
		/// </summary>
		public void DataSource(object data)
		{
			this.ListBox1.DataSource = RuntimeHelpers.GetObjectValue(data);
		}

		private void me_Paint(object sender, PaintEventArgs e)
		{
		}

		private void Scroll_MouseMove(object sender, MouseEventArgs e)
		{
		}
	}
}
