/*
 * Wraps a Windows Forms text box inside a plain control. The inner box is set back two pixels and
 * made four pixels wider on every paint, so its border falls outside the control's edges, and its
 * height is fixed at 13. myText and setText read and write the inner box's text.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace kernel.VBLibrary
{
    public class TextBox : Control
    {
        System.Windows.Forms.TextBox _TextBox1;
        public virtual System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                    _TextBox1 = value;
            }
        }

        public TextBox(string _txt)
        {
            Paint += Start_Paint;
            TextBox1 = new System.Windows.Forms.TextBox();
            TextBox1.Font = API.FontSize;
            TextBox1.Location = new Point(-2, -2);
            TextBox1.ScrollBars = ScrollBars.None;
            TextBox1.Text = _txt;
            TextBox1.TabIndex = 0;
            Controls.Add(TextBox1);
            // A tap on the box is a tap on this control.
            TextBox1.Click += TextBox1_Click;
        }

        private void TextBox1_Click(object sender, System.EventArgs e)
        {
            OnClick(e);
        }

        public string myText()
        {
            string rvmyText = TextBox1.Text;
            return rvmyText;
        }

        public void setText(ref string txt)
        {
            TextBox1.Text = txt;
        }

        private void Start_Paint(object sender, PaintEventArgs e)
        {
            // Because the resize happens here, a change of Width reaches the inner box only at the
            // next repaint.
            TextBox1.Size = new Size(Width + 4, 13);
        }

    }

}
