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

		private Image[] Image;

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

		private int originalX;

		private int originalY;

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
		/// Minimizes only when both max and move1 are 1.
		/// </summary>
		private void TitleBar1_DoubleClick(object sender, EventArgs e)
		{
			if ((this.max == 1) & (this.move1 == 1))
			{
				this.MinimizeSub();
			}
		}

		/// <summary>
		/// Copies the parent's position into API.LocationX/Y, storing a 0 coordinate as 1. Parent
		/// must be set.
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

		/// <summary>
		/// When this bar's tray id is the active one, it clears the active id, removes the tray
		/// entry, shows the parent and stops the timer.
		/// </summary>
		private void TM_Tick(object sender, EventArgs e)
		{
			try
			{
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
				// Any exception is recorded and cleared at once, so the tick fails silently.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
