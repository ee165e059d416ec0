/*
 * Makes a drop-down list: a ListBox fills the control, whose height switches between a collapsed
 * height (API.yy[10]) and the height of all its lines (CTop). Without a scroll bar, a picture
 * button toggles between the two. Picking a line stores its text, collapses the list and repaints
 * the parent. Textout returns the stored text, which Selectit can also set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace kernel.VBLibrary
{
    public class DropMenu1 : Control
    {
        Image Image5, Image3;
        ListBox _ListBox1;
        PictureBox _Picture1;
        Scroll1 _myScroll;
        /// <summary>
        /// Expanded height: the constructor's height until AddItem recomputes it from the line
        /// count.
        /// </summary>
        int CTop;
        bool Scroll1;
        string ZText;

        ListBox ListBox1
        {
            get
            {
                return _ListBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ListBox1 != null)
                {
                    _ListBox1.SelectedIndexChanged -= ListBox1_SelectedIndexChanged;
                }

                _ListBox1 = value;
                if (_ListBox1 != null)
                {
                    _ListBox1.SelectedIndexChanged += ListBox1_SelectedIndexChanged;
                }
            }
        }

        public virtual PictureBox Picture1
        {
            get
            {
                return _Picture1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Picture1 != null)
                {
                    _Picture1.Click -= Picture1_Click;
                }

                _Picture1 = value;
                if (_Picture1 != null)
                {
                    _Picture1.Click += Picture1_Click;
                }
            }
        }

        public virtual Scroll1 myScroll
        {
            get
            {
                return _myScroll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _myScroll = value;
            }
        }

        public DropMenu1(int _W, int _h, bool _scroll)
        {
            ListBox1 = new ListBox();
            Image5 = new Bitmap(API.img_frm[5]);
            Image3 = new Bitmap(API.img_frm[11]);
            Width = _W;
            Height = _h;
            CTop = _h;
            Scroll1 = _scroll;
            ListBox1.Font = API.FontSize2;
            // Placing the list one pixel up and left and two pixels wider puts its border outside
            // the control's edges.
            ListBox1.Location = new Point(-1, -1);
            ListBox1.Size = new Size(Width + 2, Height);
            if (!_scroll)
            {
                Picture1 = new PictureBox();
                Picture1.Location = new Point(API.y[10] - Image3.Width, 0);
                Picture1.Size = new Size(Image3.Width, Image3.Height);
                Picture1.Image = Image3;
                Controls.Add(Picture1);
            }

            Controls.Add(ListBox1);
        }

        public void Selectit(string s)
        {
            // Sets only the text that Textout returns; the list's selection is unchanged.
            ZText = s;
        }

        /// <summary>
        /// Adds a line; the open list is as tall as its lines.
        /// </summary>
        public void AddItem(ref string s)
        {
            ListBox1.Items.Add(s);
            // Counts one line more than the items: three items with an ItemHeight of 13 give 52.
            // Clear leaves CTop unchanged until the next AddItem.
            CTop = (ListBox1.Items.Count + 1) * ListBox1.ItemHeight;
            ListBox1.Height = CTop;
        }

        public void Clear()
        {
            ListBox1.Items.Clear();
        }

        public void Maximize()
        {
            Height = CTop;
        }

        public void Minimize()
        {
            Height = API.yy[10];
        }

        public void DataSource(object data)
        {
            // ListBox.Items can't be changed while a DataSource is set, so AddItem throws after
            // this call; CTop is not updated from bound data.
            ListBox1.DataSource = RuntimeHelpers.GetObjectValue(data);
        }

        private void Picture1_Click(object sender, EventArgs e)
        {
            // A height above the collapsed height counts as open, so a press collapses the list;
            // otherwise it opens to CTop.
            if (Height > API.yy[10])
            {
                Height = API.yy[10];
            }
            else
            {
                Height = CTop;
            }
        }

        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZText = Conversions.ToString(ListBox1.SelectedItem);
            Minimize();
            // Parent must be set when a line is picked.
            Parent.Invalidate();
        }

        public string Textout()
        {
            string rvTextout = ZText;
            return rvTextout;
        }

    }

}
