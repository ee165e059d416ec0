/*
 * Draws the bottom bar on its PictureBox BK: a start picture, a row of tray pictures, and at the
 * right a picture, the battery level and the clock. Timer1 redraws BK every 2 s. The tray lives in
 * static arrays that all instances share. Slots 1 to tra are in use and slot 0 is never filled,
 * because tra or z is raised before each store. tray and traycall hold the shown pictures and ids;
 * tmpimg and tmpcall hold a copy that delTray compacts from. setTray adds an id and delTray
 * removes one. A tap on BK is mapped to a slot through Xd and Wd.
 */
namespace kernel
{
	using global::System;
	using global::System.Drawing;
	using global::System.Text;
	using global::System.Runtime.CompilerServices;
	using global::System.Windows;
	using global::System.Windows.Forms;
	using global::Microsoft.VisualBasic.CompilerServices;
	using global::Microsoft.VisualBasic;
	using global::Microsoft.WindowsCE.Forms;
	
	public partial class InternalTaskBar : Control
	{
		private Image[] img = new Image[5];
		
		/// <summary>
		/// i and z are scratch counters shared by several methods; none of them keeps its value
		/// across calls.
		/// </summary>
		private int i;
		
		private int z;
		
		/// <summary>
		/// Xd is set by BK_Paint, so BK_MouseDown uses the value from the last paint.
		/// </summary>
		private static int Xd;
		
		/// <summary>
		/// Wd is one tray slot's width. It equals the bar's height, so each slot is square.
		/// </summary>
		private static int Wd;
		
		/// <summary>
		/// Index 0 is never used, so at most 10 tray pictures fit, in slots 1 to 10.
		/// </summary>
		private static Image[] tray = new Image[11];
		
		private static string[] traycall = new string[11];
		
		private static Image[] tmpimg = new Image[11];
		
		private static string[] tmpcall = new string[11];
		
		/// <summary>
		/// tra is both the count of tray entries and the highest used slot.
		/// </summary>
		private static int tra;
		
		private Image[] bt = new Image[5];
		
		[AccessedThroughProperty("Timer1")]
		private System.Windows.Forms.Timer _Timer1;
		internal virtual System.Windows.Forms.Timer Timer1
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
		
		[AccessedThroughProperty("BK")]
		private PictureBox _BK;
		public virtual PictureBox BK
		{
			get
			{
				return this._BK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler value2 = new MouseEventHandler(BK_MouseDown);
				PaintEventHandler value3 = new PaintEventHandler(BK_Paint);
				if (this._BK != null)
				{
					this._BK.MouseDown -= value2;
					this._BK.Paint -= value3;
				}
				this._BK = value;
				if (this._BK != null)
				{
					this._BK.MouseDown += value2;
					this._BK.Paint += value3;
				}
			}
		}

        private Power1.SYSTEM_POWER_STATUS_EX Battery = new Power1.SYSTEM_POWER_STATUS_EX();
		
		public InternalTaskBar() : base()
		{
			this.Timer1 = new System.Windows.Forms.Timer();
			this.Timer1.Interval = 2000;
			this.Timer1.Enabled = true;
			this.img[0] = new Bitmap(API.img_stt[13]);
			this.img[1] = new Bitmap((API.ARTPath + "app\\3\\13.gif"));
			this.img[3] = new Bitmap((API.ARTPath + "app\\3\\12.gif"));
			this.img[4] = new Bitmap((API.ARTPath + "app\\3\\2.gif"));
			this.bt[0] = new Bitmap((API.ARTPath + "app\\3\\10.png"));
			this.bt[1] = new Bitmap((API.ARTPath + "app\\3\\10.1.png"));
			this.bt[2] = new Bitmap((API.ARTPath + "app\\3\\10.2.png"));
			this.bt[3] = new Bitmap((API.ARTPath + "app\\3\\10.3.png"));
			this.bt[4] = new Bitmap((API.ARTPath + "app\\3\\10.4.png"));
			// The bar takes its height from the start picture and publishes it as API.intIbar for
			// other code to read.
			this.Height = this.img[0].Height;
			API.intIbar = this.Height;
			this.BK = new PictureBox();
			this.BK.Image = this.img[0];
			this.Controls.Add(this.BK);
			Wd = this.Height;
		}
		
		public void setTray(string id, string pic)
		{
			try {
				// An id that is already in the tray is ignored, so calling setTray twice does not
				// add a duplicate.
				for (i = 0; (i <= tra); i++) {
					if ((Operators.CompareString(traycall[i], id, false) == 0)) {
						return;
					}
				}
			} catch (Exception ex) {
			}
			// When tra is 10 every slot is full, and the new id is dropped.
			if (tra >= tray.Length - 1) {
				return;
			}
			tra++;
			tray[tra] = new Bitmap((API.ARTPath + ("app\\3\\" + pic)));
			traycall[tra] = id;
			// The copies are kept in step so that delTray can rebuild the tray from them.
			tmpimg[tra] = tray[tra];
			tmpcall[tra] = id;
			this.BK.Invalidate();
		}
		
		/// <summary>
		/// Takes id out of the tray; the others close up in their order.
		/// </summary>
		public void delTray(string id)
		{
			z = 0;
			// With A, B and C in the tray (tra 3), delTray("B") puts A in slot 1 and C in slot 2,
			// so z is 2.
			for (i = 1; (i <= tra); i++) {
				if ((Operators.CompareString(tmpcall[i], id, false) != 0)) {
					z++;
					tray[z] = tmpimg[i];
					traycall[z] = tmpcall[i];
				}
			}
			// Clears the slots left behind, so nothing stale remains past tra.
			for (i = (z + 1); (i <= tra); i++) {
				tray[i] = null;
				traycall[i] = null;
			}
			tra = z;
			// The copies are refreshed so that the next delTray starts from the compacted order.
			for (i = 1; (i <= tra); i++) {
				tmpimg[i] = tray[i];
				tmpcall[i] = traycall[i];
			}
			this.BK.Invalidate();
		}
		
		/// <summary>
		/// A tap on a tray picture makes its id the active tray, which its window's title bar
		/// waits for to show the window again.
		/// </summary>
		private void BK_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.X >= Xd)) {
				// With Xd 30 and Wd 26, a tap at x 60 gives 30 / 26 + 1 = 2, the second slot. Taps
				// past the last filled slot do nothing.
				i = (((e.X - Xd) / Wd) + 1);
				if ((i <= tra)) {
					API.ActiveTray = traycall[i];
				}
			}
		}
		
		/// <summary>
		/// Left to right: img[4], then the tray pictures from Xd, each Wd wide; at the right end
		/// img[3], the battery (bt[0] full to bt[4] empty) and the clock over img[1].
		/// </summary>
		private void BK_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(this.img[4], new Rectangle(2, ((this.Height - this.img[4].Height) / 2), this.img[4].Width, this.img[4].Height), 0, 0, this.img[4].Width, this.img[4].Height, GraphicsUnit.Pixel, API.m_mattr);
			// The tray starts after the start picture's 2 px left margin and a 4 px gap.
			Xd = (this.img[4].Width + 6);
			for (i = 1; (i <= tra); i++) {
				e.Graphics.DrawImage(tray[i], new Rectangle((Xd + ((i - 1) * Wd)), ((this.Height - tray[i].Height) / 2), tray[i].Width, tray[i].Height), 0, 0, tray[i].Width, tray[i].Height, GraphicsUnit.Pixel, API.m_mattr);
			}
			// The right-hand items are laid out from the right edge leftward, and right moves left
			// past each one.
			int right = (this.BK.Width - this.img[1].Width - 2);
			e.Graphics.DrawImage(this.img[1], new Rectangle(right, ((this.Height - this.img[1].Height) / 2), this.img[1].Width, this.img[1].Height), 0, 0, this.img[1].Width, this.img[1].Height, GraphicsUnit.Pixel, API.m_mattr);
			string time = DateTime.Now.ToString("HH:mm");
			SizeF size = e.Graphics.MeasureString(time, API.FontSize2);
			e.Graphics.DrawString(time, API.FontSize2, new SolidBrush(API.TColor[3]), (float) (right + ((this.img[1].Width - size.Width) / 2.0)), (float) ((this.Height - size.Height) / 2.0));
			Power1.GetSystemPowerStatusEx(this.Battery, true);
			// A reading above 100 keeps z at 4. Otherwise the missing percentage is split into
			// quarters: 60% gives 40 / 25 = 1.6, rounded to 2; 100% gives bt[0] and 0% gives
			// bt[4].
			z = 4;
			if ((this.Battery.BatteryLifePercent <= 100)) {
				z = (int) (Math.Round(((100 - this.Battery.BatteryLifePercent) / 25.0)));
			}
			right = (right - this.bt[z].Width - 4);
			e.Graphics.DrawImage(this.bt[z], new Rectangle(right, ((this.Height - this.bt[z].Height) / 2), this.bt[z].Width, this.bt[z].Height), 0, 0, this.bt[z].Width, this.bt[z].Height, GraphicsUnit.Pixel, API.m_mattr);
			right = (right - this.img[3].Width - 4);
			e.Graphics.DrawImage(this.img[3], new Rectangle(right, ((this.Height - this.img[3].Height) / 2), this.img[3].Width, this.img[3].Height), 0, 0, this.img[3].Width, this.img[3].Height, GraphicsUnit.Pixel, API.m_mattr);
		}
		
		private void Timer1_Tick(object sender, EventArgs e)
		{
			this.BK.Invalidate();
		}
	}
}
