namespace kernel
{
	using global::System;
	using global::System.IO;
	using global::System.Drawing;
	using global::System.Runtime.CompilerServices;
	using global::System.Windows;
	using global::System.Windows.Forms;
	using global::Microsoft.VisualBasic.CompilerServices;
	
	public partial class ProgramFiles1 : Control
	{
		private Image Image1;
		
		private Image Image2;
		
		private Icon[] DirIcons;
		
		private Icon[] FileIcons;
		
		private int _X;
		
		private int _Y;
		
		private string SR;
		
		private string stPath;
		
		private ProgramFiles1 openDIR;
		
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
				PaintEventHandler obj = new PaintEventHandler(Picture1_Paint);
				MouseEventHandler value2 = new MouseEventHandler(Picture1_MouseMove);
				if (!(this._Picture1 == null))
				{
					this._Picture1.Paint -= obj;
					this._Picture1.MouseMove -= value2;
				}
				this._Picture1 = value;
				if (!(this._Picture1 == null))
				{
                    this._Picture1.Paint += obj;
                    this._Picture1.MouseMove += value2;
				}
			}
		}
		
		[AccessedThroughProperty("m1")]
		private PictureBox _m1;
		private PictureBox m1
		{
			get
			{
				return this._m1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(m1_Click);
				if (this._m1 != null)
				{
					this._m1.Click -= value2;
				}
				this._m1 = value;
				if (this._m1 != null)
				{
					this._m1.Click += value2;
				}
			}
		}
		
		[AccessedThroughProperty("m2")]
		private PictureBox _m2;
		private PictureBox m2
		{
			get
			{
				return this._m2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(m2_Click);
				if (this._m2 != null)
				{
					this._m2.Click -= value2;
				}
				this._m2 = value;
				if (this._m2 != null)
				{
					this._m2.Click += value2;
				}
			}
		}
		
		private Bitmap m_bitmap;
		
		private string[] dirRAM = new string[21];
		
		private string[] fileRAM = new string[21];
		
		private int a = 0;
		
		private int b = 0;
		
		/// <summary>
		/// Lists the subfolders and then the shortcuts of st. Both name arrays get a slot for each
		/// entry of st, and a counts the entries stored in them. A folder that can't be read throws,
		/// and the catch below skips the sizing.
		/// </summary>
		public ProgramFiles1(string st) : base()
		{
			base.Paint += new PaintEventHandler(this.Me_Paint);
			base.ParentChanged += new EventHandler(this.Me_ParentChanged);
			
			// SR starts one character long so that any longer name replaces it. It ends as the
			// longest name, which sets the width.
			this.SR = "A";
			this.m_bitmap = new Bitmap(API.img_stt[11]);
            this.Picture1 = new PictureBox();
            this.m1 = new PictureBox();
            this.m2 = new PictureBox();
			this.stPath = st;
			DirectoryInfo openFile = new DirectoryInfo(st);
			try {
                DirectoryInfo[] dirPath = openFile.GetDirectories();
                this.dirRAM = new string[openFile.GetFileSystemInfos().Length];
                this.fileRAM = new string[this.dirRAM.Length];
                foreach (DirectoryInfo ph in dirPath)
                {
                    this.dirRAM[this.a] = ph.Name;
                    // Folder names also go into fileRAM at the same index. Picture1_Paint skips any
                    // fileRAM entry equal to its dirRAM entry, so folders are not drawn a second
                    // time among the shortcuts.
                    this.fileRAM[this.a] = ph.Name;
                    if (ph.Name.Length > SR.Length)
                    {
                        this.SR = ph.Name;
                    }
                    this.a++;
                }
                FileInfo[] filePath = openFile.GetFiles();
                foreach (FileInfo fl_info in filePath)
                {
                    // These three shortcuts are left out and do not count toward a.
                    if (((((Operators.CompareString(fl_info.Name, "Pictures.lnk", false) != 0)
						& (Operators.CompareString(fl_info.Name, "Pocket MSN.lnk", false) != 0))
						& (Operators.CompareString(fl_info.Name, "Home.lnk", false) != 0))))
					{
						this.fileRAM[this.a] = fl_info.Name.Replace(".lnk", "");
						if (fl_info.Name.Length > SR.Length)
						{
							this.SR = fl_info.Name;
						}
						this.a++;
					}
				}
				// About 6 px per character on QVGA and 5 px otherwise. For example, a 10-character
				// name gives 85 px or 75 px.
				this.Width = 25 + SR.Length * 6;
				if (!API.QVGA) {
					this.Width = 25 + SR.Length * 5;
				}
				// Each row is 25 px: 8 entries give 8 * 25 = 200 px.
				this.Height = this.a * 25;
				// A list taller than the screen minus 50 is capped at half the screen plus 50, for
				// example 320 gives 210. The m1 and m2 arrow images are then shown at the top and
				// bottom for scrolling.
				if (this.Height > API.ScreenY - 50) {
					this.Height = (int) (Math.Round(API.ScreenY / (double) 2 + 50));
					Image1 = new Bitmap((API.AppPath + (("Art\\" + (API.img_load.Replace(".conf", "")) + "\\m1.gif")))); 
					m1.Image = Image1;
					m1.Location = new Point(1, 0);
					m1.Size = new Size(Width - 2, Image1.Height);
					m1.SizeMode = PictureBoxSizeMode.CenterImage;
					Image1 = new Bitmap((API.AppPath + (("Art\\" + (API.img_load.Replace(".conf", "")) + "\\m2.gif"))));
					m2.Image = Image1;
					m2.Location = new Point(1, Height - Image1.Height);
					m2.Size = new Size(Width - 2, Image1.Height);
					m2.SizeMode = PictureBoxSizeMode.CenterImage;
				} else {
					// Zero-size arrows give m1.Height 0, so Picture1 starts at the top.
					this.m1.Size = new Size(0, 0);
					this.m2.Size = new Size(0, 0);
				}
            }
            catch (Exception ex) {
            }
			this.Controls.Add(m1);
			this.Controls.Add(m2);
			this.Picture1.Image = m_bitmap;
			// Picture1 keeps the full list height. Scrolling moves its Y position and never
			// resizes it.
			this.Picture1.Location = new Point(1, m1.Height);
			this.Picture1.Size = new Size(Width - 2, this.a * 25);
			if (m_bitmap.Width < 20) {
				Picture1.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			// From here on, Image1 is the marker drawn right of every folder row. The arrow images
			// loaded above are already held by m1 and m2.
			Image1 = new Bitmap(API.img_stt[3]);
			this.Controls.Add(this.Picture1);
		}
		
		/// <summary>
		/// Returns the first line of the file from its fourth character up to the first '?' or the
		/// end of the line. That line must have at least three characters.
		/// </summary>
		private string GetShortcut(ref string ph)
		{
			string functionReturnValue ;
			StreamReader sr = new StreamReader(new FileInfo(ph).FullName);
			string findStr = "\\Windows\\";
			string inpStr = sr.ReadLine();
			string tmp;
			sr.Close();
			if ((inpStr.IndexOf("?") == -1)) {
				tmp = inpStr.Substring(3, inpStr.Length - 3);
			} else {
				tmp = inpStr.Substring(3, inpStr.IndexOf("?") - 3);
			}
			functionReturnValue  = tmp;
			return functionReturnValue ;
		}
		
		private void Me_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(new Pen(Color.Blue), 0, 0, Width, Height);
		}
		
		/// <summary>
		/// Draws folders first, then shortcuts. Each row sits 3 px below the previous icon. Each
		/// loop ends at its first exception, and an index equal to Length always throws.
		/// </summary>
		private void Picture1_Paint(object sender, PaintEventArgs e)
		{
			int x = 0;
			int y = 0;
			SolidBrush drawBrush = new SolidBrush(Color.Black);
			try {
				for (int i = 0; (i <= this.dirRAM.Length); i++) {
					// The row before is drawn, so its bitmap is let go; the last one stays for
					// Picture1_MouseMove's row height.
					Image last = this.Image2;
					this.Image2 = new Bitmap((API.AppPath + (("Art\\" + (API.img_load.Replace(".conf", "")) + ("\\app\\2\\" + (global::kernel.My.MyProject.Forms.kernel.GetModIcon(this.dirRAM[i]) + ".gif"))))));
					if (last != null) last.Dispose();
					e.Graphics.DrawImage(this.Image2, new Rectangle(8, y, this.Image2.Width, this.Image2.Height), 0, 0, this.Image2.Width, this.Image2.Height, GraphicsUnit.Pixel, API.m_mattr);
					e.Graphics.DrawImage(this.Image1, new Rectangle((Width - this.Image1.Width - 8), (y + 10), this.Image1.Width, this.Image1.Height), 0, 0, this.Image1.Width, this.Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
					e.Graphics.DrawString(this.dirRAM[i], API.FontSize, drawBrush, (this.Image2.Width + 13), (y + 8));
					y = y + (this.Image2.Height + 3);
				}
			} catch (Exception ex) {
			}
			try {
				for (int i = 0; i <= this.fileRAM.Length; i++) {
					// Equal entries are folders already drawn above. Null slots past the list also
					// compare equal, because the Visual Basic string compare treats null as empty,
					// so they are skipped.
					if ((Operators.CompareString(this.fileRAM[i], this.dirRAM[i], false) != 0)) {
						Image last = this.Image2;
						this.Image2 = new Bitmap((API.AppPath + (("Art\\" + (API.img_load.Replace(".conf", "")) + ("\\app\\2\\" + (global::kernel.My.MyProject.Forms.kernel.GetModIcon(this.fileRAM[i]) + ".gif"))))));
						if (last != null) last.Dispose();
						e.Graphics.DrawImage(this.Image2, new Rectangle(8, y, this.Image2.Width, this.Image2.Height), 0, 0, this.Image2.Width, this.Image2.Height, GraphicsUnit.Pixel, API.m_mattr);
						e.Graphics.DrawString(this.fileRAM[i], API.FontSize, drawBrush, (this.Image2.Width + 13), (y + 8));
						y = y + (this.Image2.Height + 3);
					}
				}
			} catch (Exception ex) {
			}
			drawBrush.Dispose();
		}
		
		/// <summary>
		/// Rows are as tall as Picture1_Paint draws them (icon + 3 px), in the entries' order; _Y is
		/// the last folder row + 1. Moving onto a folder's row lists it beside this one; a pressed
		/// move on a shortcut's row starts its target.
		/// </summary>
		private void Picture1_MouseMove(object sender, MouseEventArgs e)
		{
			if ((this.Image2 == null) | (e.Y < 0)) {
				return;
			}
			int row = (e.Y / (this.Image2.Height + 3));
			if ((row >= this.a)) {
				return;
			}
			if ((this.dirRAM[row] == null)) {
				if ((e.Button == MouseButtons.Left)) {
					string link = (this.stPath + "\\" + this.fileRAM[row] + ".lnk");
					Wireless.CreateProc(this.GetShortcut(ref link), "", null);
					global::kernel.My.MyProject.Forms.kernel.CloseINIObj();
				}
				return;
			}
			if (((row + 1) == this._Y)) {
				return;
			}
			this._Y = (row + 1);
			if ((this.openDIR != null)) {
				this.Parent.Controls.Remove(this.openDIR);
			}
			this.openDIR = new ProgramFiles1(this.stPath + "\\" + this.dirRAM[row]);
			this.Parent.Controls.Add(this.openDIR);
			// Beside its row, lifted as far as it must be to end above the start button.
			this.openDIR.Location = new Point(this.Right, Math.Max(0, Math.Min((this.Top + this.Picture1.Top + (row * (this.Image2.Height + 3))), (API.ScreenY - API.SY - this.openDIR.Height))));
			this.openDIR.BringToFront();
		}

		/// <summary>
		/// A list taken off the desktop takes the folder list it opened with it.
		/// </summary>
		private void Me_ParentChanged(object sender, EventArgs e)
		{
			if ((this.Parent == null) & (this.openDIR != null)) {
				this.openDIR.Parent.Controls.Remove(this.openDIR);
			}
		}
		
		/// <summary>
		/// Shifts the list up one 25 px row per tap, only while more than 1 px of it is hidden
		/// under m2.
		/// </summary>
		private void m2_Click(object sender, EventArgs e)
		{
			if (((this.Picture1.Height + this.m2.Height + this.Picture1.Location.Y) - Height) > 1) {
				this.Picture1.Location = new Point(1, (this.Picture1.Location.Y - 25));
			}
		}
		
		/// <summary>
		/// Shifts the list down one 25 px row, only while Picture1's top is above y = 1.
		/// </summary>
		private void m1_Click(object sender, EventArgs e)
		{
			if ((Picture1.Location.Y < 1)) {
				this.Picture1.Location = new Point(1, (this.Picture1.Location.Y + 25));
			}
		}
	}
}
