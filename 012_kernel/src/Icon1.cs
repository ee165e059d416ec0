/*
 * Shows a picture with a caption under it on one of four views, chosen by set1: 0 is Desktop, 1
 * Home, 2 FileMan and 3 Settings. The constructor loads the picture from API.ico_load, sizes the
 * control from it and keeps the caption and key. On the desktop it also fills Desktop's shared
 * arrays at index num, including a Shell value read from the caption's .ico INI file. SelectObject
 * sets the caption's brush and shortened text, and the Paint handler draws them. A mouse press
 * copies the icon's index, and for views 1 to 3 its key and text, into that view's static fields.
 */
namespace kernel
{
	using global::System;
	using global::System.IO;
	using global::System.Drawing;
	using global::System.Text;
	using global::System.Runtime.CompilerServices;
	using global::System.Windows;
	using global::System.Windows.Forms;
	using global::Microsoft.VisualBasic.CompilerServices;
	using global::Microsoft.VisualBasic;
	
	public partial class Icon1 : Control
	{
		private Stream stream;
		
		private string _Text;
		
		private string _FullText;
		
		private string _Key;
		
		private Image j;
		
		private int _Array;
		
		private int _Set;
		
		private bool _Back;
		
		private SolidBrush drawBrush;
		
		public bool Obc = false;
		
		[AccessedThroughProperty("myTextBox")]
		private global::kernel.VBLibrary.TextBox _myTextBox;
		private global::kernel.VBLibrary.TextBox myTextBox {
            get {
                return this._myTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._myTextBox = value;
            }
        }
		
		public Icon1(ref int num, ref string ico, ref string txt, ref string key, int set1 = 0, bool _bak = true) : base()
		{
			this.MouseDown += new MouseEventHandler(this.Icon1_MouseDown);
			this.Paint += new PaintEventHandler(this.DesktopIcon_Paint);
			this.Obc = false;
			if (_bak) {
				this.Obc = true;
			}
			// A name that contains a dot is loaded as given; without one ".gif" is appended, so
			// "mail" loads API.ico_load + "mail.gif".
			if ((Strings.InStr(ico, ".", CompareMethod.Binary) != 0)) {
				this.j = new Bitmap((API.ico_load + ico));
			} else {
				this.j = new Bitmap(((API.ico_load + ico) + ".gif"));
			}
			// A 32 x 32 picture gives a 51 x 45 control (51.2 and 44.8 rounded), which leaves the
			// rows below the picture for the caption.
			this.Width = (int) (Math.Round((this.j.Width * 1.6)));
			this.Height = (int) (Math.Round((this.j.Height * 1.4)));
			this._Key = key;
			this._FullText = txt;
			// SelectObject reads Width and _FullText, so it has to run after both are set.
			this.SelectObject(false);
			this._Array = num;
			this._Set = set1;
			if ((this._Set == 0)) {
				Desktop.IconText[num] = txt;
				Desktop.IconShell[num] = API.ReadFromINI((API.AppPath + ("Desktop\\" + (txt + ".ico"))), "Shell");
				Desktop.IconKey[num] = key;
			} else if ((this._Set == 1)) {
				// For views 1 to 3 the IconText array is replaced with num + 1 empty slots, so
				// Icon1_MouseDown can write index num. Each new icon replaces the array again.
				Home.IconText = new string[(_Array + 1)];
			} else if ((this._Set == 2)) {
				FileMan.IconText = new string[(_Array + 1)];
			} else if ((this._Set == 3)) {
				Settings.IconText = new string[(_Array + 1)];
			}
			this._Back = _bak;
		}
		
		public void Rename()
		{
			// The box holds the uncut caption, spans the control's width and sits 1 px below the
			// picture.
			this.myTextBox = new global::kernel.VBLibrary.TextBox(this._FullText);
			this.myTextBox.Size = new Size(this.Width, 18);
			this.myTextBox.Location = new Point(0, (this.j.Height + 1));
			this.Controls.Add(this.myTextBox);
			global::kernel.My.MyProject.Forms.kernel.InputPanel1.Enabled = true;
		}
		
		/// <summary>
		/// Marks the icon as chosen or not: the caption's colour (the skin's colour 1 when chosen,
		/// else 0) and the caption cut to what fits under the icon.
		/// </summary>
		public void SelectObject(bool sel)
		{
			if (sel) {
				this.drawBrush = new SolidBrush(API.TColor[1]);
			} else {
				this.drawBrush = new SolidBrush(API.TColor[0]);
			}
			// Width / 6 is the number of caption characters that fit. At width 60 that is 10, so a
			// 14-character caption becomes its first 8 characters plus "..".
			int fits = (int) (Math.Round((this.Width / 6.0)));
			if ((this._FullText.Length > fits)) {
				this._Text = (this._FullText.Substring(0, Math.Max(1, (fits - 2))) + "..");
			} else {
				this._Text = this._FullText;
			}
			this.Invalidate();
		}
		
		/// <summary>
		/// Draws the image centred at the top and the caption under it. An icon with _Back set
		/// (the desktop's) first draws the part of the wallpaper it covers.
		/// </summary>
		private void DesktopIcon_Paint(object sender, PaintEventArgs e)
		{
			if (this._Back) {
				// The wallpaper is drawn shifted by the control's position, so the part behind the
				// control lines up with the desktop around it.
				e.Graphics.DrawImage(API.backgroundImage, (0 - this.Left), (0 - this.Top));
			}
			e.Graphics.DrawImage(this.j, new Rectangle((int) (Math.Round(((this.Width - this.j.Width) / 2.0))), 0, this.j.Width, this.j.Height), 0, 0, this.j.Width, this.j.Height, GraphicsUnit.Pixel, API.m_mattr);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString(this._Text, API.FontSize2, this.drawBrush, new RectangleF(0f, (float) this.j.Height, (float) this.Width, (float) (this.Height - this.j.Height)), format);
		}
		
		private void Icon1_MouseDown(object sender, MouseEventArgs e)
		{
			if ((this._Set == 0)) {
				Desktop.IconArray = this._Array;
			} else if ((this._Set == 1)) {
				Home.IconArray = this._Array;
				Home.IconKey = this._Key;
				Home.IconText[_Array] = this._FullText;
			} else if ((this._Set == 2)) {
				FileMan.IconArray = this._Array;
				FileMan.IconKey = this._Key;
				FileMan.IconText[_Array] = this._FullText;
			} else if ((this._Set == 3)) {
				Settings.IconArray = this._Array;
				Settings.IconKey = this._Key;
				Settings.IconText[_Array] = this._FullText;
			}
		}
	}
	
}
