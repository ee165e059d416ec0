/*
 * Makes a desktop icon through a two-page wizard control. Page one shows the chosen picture and a
 * type list. A press in the lower band turns to page two, which has name and target fields; a
 * second press there writes the icon's .ico settings file, hands the icon to the kernel form and
 * removes the wizard. Pressing the picture opens GetIcon1 as a picker, whose choice comes back
 * through the shared API.SelectedIcons that Me_Paint reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace kernel
{
    public partial class CreateNewIcon : Control
    {
        /// <summary>
        /// Image[0] is the backdrop drawn below the title bar and sets the control's size; Image[1]
        /// is the picture painted into Icn, reloaded when the picker's choice changes.
        /// </summary>
        Image[] Image;
        Image Icon1;
        ComboBox _ComboBox1;
        TitleBar1 _myTitleBar;
        TextBox[] TBox;
        PictureBox _Icn;
        /// <summary>
        /// Page number: 1 at start, set to 2 by the first press in the lower band, and never set
        /// back.
        /// </summary>
        int CTAB;
        string STR;
        SolidBrush dBrush;

        ComboBox ComboBox1
        {
            get
            {
                return _ComboBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox1 = value;
            }
        }
        TitleBar1 myTitleBar
        {
            get
            {
                return _myTitleBar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _myTitleBar = value;
            }
        }

        PictureBox Icn
        {
            get
            {
                return _Icn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Icn != null)
                {
                    _Icn.Click -= Icn_Click;
                    _Icn.Paint -= Icn_Paint;
                }

                _Icn = value;
                if (_Icn != null)
                {
                    _Icn.Click += Icn_Click;
                    _Icn.Paint += Icn_Paint;
                }
            }
        }

        public CreateNewIcon()
        {
            MouseDown += Me_MouseDown;
            Paint += Me_Paint;
            Image = new Image[2];
            TBox = new TextBox[2];
            CTAB = 1;
            dBrush = new SolidBrush(Color.Black);

            Image[0] = new Bitmap(API.ARTPath + "100.png");
            Image[1] = new Bitmap(API.ARTPath + "ico\\1.png");

            Width = Image[0].Width;
            string title = "  New Icon";
            string text2 = "";
            string text3 = "";
            myTitleBar = new TitleBar1(1, 0, 0, 1, Width, Image[0].Height, 1, ref title, ref text2, ref text3);
            Height = Image[0].Height + myTitleBar.Height;
            Controls.Add(myTitleBar);

            ComboBox1 = new ComboBox();
            ComboBox1.Items.Add("SimpleOS");
            ComboBox1.Items.Add("Windows Mobile");
            ComboBox1.SelectedIndex = 0;
            ComboBox1.Font = API.FontSize2;
            // TBox[0] later takes this same spot, 3.5 rows of API.y[18] down, because page two
            // puts the name field where the list was.
            ComboBox1.Location = new Point(API.x[18] + API.xx[18], (int)Math.Round(API.y[18] * 3.5));
            ComboBox1.Width = API.yy[18];

            TBox[0] = new TextBox();
            TBox[1] = new TextBox();
            TBox[0].Font = API.FontSize;
            TBox[1].Font = API.FontSize;
            TBox[0].Location = new Point(API.x[18] + API.xx[18], (int)Math.Round(API.y[18] * 3.5));
            TBox[1].Location = new Point(API.x[18] + API.xx[18], API.y[18] * 5);

            Icn = new PictureBox();
            Icn.Location = new Point(API.x[18] + API.xx[18], API.y[18] * 2);

            if (API.QVGA == true)
            {
                Icn.Size = new Size(32, 32);
            }
            else
            {
                Icn.Size = new Size(22, 22);
            }

            // The first page: the icon and what it starts.
            STR = "1.png";
            Controls.Add(Icn);
            Controls.Add(ComboBox1);
        }

        /// <summary>
        /// A press under the fields turns to the second page (name, target); there it writes
        /// Desktop\&lt;name&gt;.ico and puts the icon on the desktop where the wizard stands. A
        /// SimpleOS icon opens the key or plugin its target names, a Windows Mobile one starts it.
        /// </summary>
        private void Me_MouseDown(object sender, MouseEventArgs e)
        {
            BringToFront();
            // BringToFront comes first, so any press raises the wizard, but only presses at or
            // below six rows of API.y[18] go on. With API.y[18] = 20 that means y of 120 or more,
            // the band holding the Next/OK label.
            if (e.Y < API.y[18] * 6)
            {
                return;
            }

            if (CTAB == 1)
            {
                CTAB = 2;
                Controls.Remove(ComboBox1);
                Controls.Add(TBox[0]);
                Controls.Add(TBox[1]);
                Invalidate();
                return;
            }

            string file = API.AppPath + "Desktop\\" + TBox[0].Text + ".ico";
            API.SaveToINI(file, "Icon=" + STR);
            API.SaveToINI(file, "Key=" + TBox[1].Text);
            API.SaveToINI(file, "X=" + Left);
            API.SaveToINI(file, "Y=" + Top);
            // The list left the controls on page one but keeps its SelectedIndex, so the type
            // chosen there still decides. Index 0 (SimpleOS) writes Shell=Plugin, and any other
            // index writes the target again as URL=.
            if (ComboBox1.SelectedIndex == 0)
            {
                API.SaveToINI(file, "Shell=Plugin");
            }
            else
            {
                API.SaveToINI(file, "URL=" + TBox[1].Text);
            }

            My.MyProject.Forms.kernel.AddNewIcon(TBox[0].Text, STR, TBox[1].Text, Left, Top);
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Draws the page's labels in the column of the skin's region 18, and takes the icon last
        /// chosen in the picker (API.SelectedIcons).
        /// </summary>
        private void Me_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Image[0], 0, myTitleBar.Height);
            // CompareString with false compares case-sensitively. The choice is read while
            // painting, so a picked picture shows at the wizard's next repaint, not at the press.
            // API.SelectedIcons outlives the wizard, so a new wizard takes up the last pick from
            // an earlier one on its first paint.
            if (API.SelectedIcons != null && Operators.CompareString(API.SelectedIcons, STR, false) != 0)
            {
                STR = API.SelectedIcons;
                Image[1] = new Bitmap(API.ico_load + STR);
                Icn.Invalidate();
            }

            string[] labels = CTAB == 1 ? new string[] { "Icon", "Type", "", "Next" } : new string[] { "Icon", "Name", "Target", "OK" };
            for (int n = 0; n < labels.Length; n++)
            {
                // Row n sits at API.y[18] × (2 + 1.5n), giving 2, 3.5, 5 and 6.5 rows for n = 0 to
                // 3. These line up with Icn, the list or name field, the target field, and the
                // pressable band below six rows.
                e.Graphics.DrawString(labels[n], API.FontSize2, dBrush, API.x[18], (float)(API.y[18] * (2 + n * 1.5)));
            }
        }

        /// <summary>
        /// The icon box opens the icon picker over the desktop.
        /// </summary>
        private void Icn_Click(object sender, EventArgs e)
        {
            // The picker gets the wizard's width and goes into the wizard's own container at the
            // same spot, on top, so it covers the wizard until GetIcon2 removes it.
            GetIcon1 picker = new GetIcon1(Width);
            Parent.Controls.Add(picker);
            picker.Location = Location;
            picker.BringToFront();
        }

        private void Icn_Paint(object sender, PaintEventArgs e)
        {
            // Draws all of Image[1] stretched to the box through the shared API.m_mattr, so
            // whatever colour key it holds, such as the one Baloon1's constructor sets, applies
            // here too.
            e.Graphics.DrawImage(Image[1], new Rectangle(0, 0, Icn.Width, Icn.Height), 0, 0, Image[1].Width, Image[1].Height, GraphicsUnit.Pixel, API.m_mattr);
        }

    }

}
