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
		
		private int i;
		
		private int z;
		
		private static int Xd;
		
		private static int Wd;
		
		/// <summary>
		/// The tray arrays are static, so they are shared by all instances. setTray fills slots 1
		/// to 10 and never fills slot 0.
		/// </summary>
		private static Image[] tray = new Image[11];
		
		private static string[] traycall = new string[11];
		
		private static Image[] tmpimg = new Image[11];
		
		private static string[] tmpcall = new string[11];
		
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
				PaintEventHandler value3 = new PaintEventHandler(I1N7_Paint);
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
			// Repaints BK every 2 seconds so its paint handler shows current state.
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
			this.Height = this.img[0].Height;
			// Publishes the bar height for other code to use for layout.
			API.intIbar = this.Height;
			this.BK = new PictureBox();
			this.BK.Image = this.img[0];
			this.Controls.Add(this.BK);
			Wd = this.Height;
		}
		
		/// <summary>
		/// Ignores an id that is already present and otherwise appends it. The try guards only the
		/// lookup, which also checks slot 0.
		/// </summary>
		public void setTray(string id, string pic)
		{
			try {
				for (i = 0; (i <= tra); i++) {
					if ((Operators.CompareString(traycall[i], id, false) == 0)) {
						return;
					}
				}
			} catch (Exception ex) {
			}
			// tra is the index of the last filled slot, so it is increased before use.
			tra++;
			tray[tra] = new Bitmap((API.ARTPath + ("app\\3\\" + pic)));
			traycall[tra] = id;
			// The tmp arrays hold the same image reference, not a separate copy.
			tmpimg[tra] = tray[tra];
			tmpcall[tra] = id;
			this.BK.Invalidate();
		}
		
		private void Timer1_Tick(object sender, EventArgs e)
		{
			this.BK.Invalidate();
		}
	}
}
