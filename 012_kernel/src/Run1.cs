/*
 * A run box: a title bar over a skin picture, with a text box where a program name is typed.
 * Pressing Enter hands the text to Wireless.CreateProc. On success the box removes itself from its
 * parent and lowers the soft input panel it raised when the text box was tapped.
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
	using global::Microsoft.WindowsCE.Forms;
	
	public class Run1 : Control
	{
		private Image Image1;
		
		private int _X;
		
		private int _Y;
		
		[AccessedThroughProperty("myTextBox")]
		private global::kernel.VBLibrary.TextBox _myTextBox;
		private global::kernel.VBLibrary.TextBox myTextBox
		{
			get
			{
				return this._myTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(myTextBox_Click);
				if (this._myTextBox != null)
				{
					this._myTextBox.Click -= value2;
				}
				this._myTextBox = value;
				if (this._myTextBox != null)
				{
					this._myTextBox.Click += value2;
				}
			}
		}
		
		private InputPanel InputPanel1;
		
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;
		private TitleBar1 myTitleBar {
            get {
                return this._myTitleBar;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._myTitleBar = value;
            }
        }
		
		public Run1() : base()
		{
            this.Paint += new PaintEventHandler(this.Run1_Paint);

			this.InputPanel1 = new InputPanel();
			this.Image1 = new Bitmap(API.img_stt[5]);
			// The control is as wide as the skin picture, and the title bar gets the same width
			// and height.
			this.Width = this.Image1.Width;
			string text1 = "";
			string text2 = "";
			string text3 = "";
			this.myTitleBar = new TitleBar1(1, 0, 0, 1, this.Image1.Width, this.Image1.Height, 1, ref text1, ref text2, ref text3);
			this.Controls.Add(this.myTitleBar);
			// The height allows for the title bar, because Run1_Paint draws the picture below it.
			this.Height = this.Image1.Height + this.myTitleBar.Height;
			this.myTextBox = new global::kernel.VBLibrary.TextBox("");
			this.myTextBox.Size = new Size(200, 14);
			// The text box is placed at a fixed spot inside the control, so it lines up with the
			// skin picture only at the position it was drawn for.
			this.myTextBox.Location = new Point(65, 92);
			this.Controls.Add(this.myTextBox);
			// Key presses are taken from the wrapper's inner TextBox1.
			this.myTextBox.TextBox1.KeyPress += new KeyPressEventHandler(this.myTextBox_KeyPress);
		}
		
		private void Run1_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(this.Image1, new Rectangle(0, this.myTitleBar.Height, this.Image1.Width, this.Image1.Height), 0, 0, this.Image1.Width, this.Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
		}
		
		/// <summary>
		/// Tapping the box raises the soft input panel.
		/// </summary>
		private void myTextBox_Click(object sender, EventArgs e)
		{
			this.InputPanel1.Enabled = true;
		}
		
		/// <summary>
		/// Enter starts the typed program and, once it has started, closes the box and lowers the
		/// input panel.
		/// </summary>
		private void myTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The && means CreateProc runs only on Enter. If it returns false, the box stays open
			// so the text can be changed.
			if ((e.KeyChar == (char) Keys.Return) && Wireless.CreateProc(this.myTextBox.myText(), "", null)) {
				this.InputPanel1.Enabled = false;
				this.Parent.Controls.Remove(this);
			}
		}
	}
	
}
