/*
 * Builds a vertical scroll bar from a top cap, a track with a thumb, and a bottom cap. It pans its
 * parent rather than content inside a viewport: each step shifts the parent by dcalc and the bar
 * back by the same amount, so the bar stays put on screen. SetValue must run before scrolling,
 * because dcalc is zero until then and the thumb is not drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace kernel.VBLibrary
{
    public partial class Scroll1 : Control
    {

        Image[] Image;
        PictureBox _Scroll01;

        internal virtual PictureBox Scroll01
        {
            get
            {
                return _Scroll01;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Scroll01 != null)
                {
                    _Scroll01.Paint -= Scroll01_Paint;
                    _Scroll01.MouseMove -= Scroll01_MouseMove;

                }

                _Scroll01 = value;
                if (_Scroll01 != null)
                {
                    _Scroll01.Paint += Scroll01_Paint;
                    _Scroll01.MouseMove += Scroll01_MouseMove;

                }
            }
        }

        private int _up;
        private int VscrollY, init, d, dcalc;
        public int Value
        {
            get
            {
                int rvScroll = _up;

                return rvScroll;
            }

            set
            {
            }
        }

        public Scroll1(int _h)
        {
            MouseDown += Scroll1_MouseDown;
            Paint += Scroll1_Paint;
            Image = new Image[4];
            Scroll01 = new PictureBox();
            // From how they are drawn: Image[0] is the track, Image[1] the thumb, Image[2] the top
            // cap and Image[3] the bottom cap.
            Image[0] = new Bitmap(API.img_frm[5]);
            Image[1] = new Bitmap(API.img_frm[12]);
            Image[2] = new Bitmap(API.img_frm[8]);
            Image[3] = new Bitmap(API.img_frm[9]);

            Width = Image[0].Width;
            Height = _h;

            VscrollY = 0;

            Scroll01.Location = new Point(1, Image[2].Height + 1);
            // The track fills the height between the caps, less one pixel: _h = 200 with 15-pixel
            // caps gives 169.
            Scroll01.Size = new Size(Image[0].Width, Height - Image[2].Height - Image[3].Height - 1);
            Scroll01.Image = Image[0];
            Scroll01.SizeMode = PictureBoxSizeMode.StretchImage;
            Controls.Add(Scroll01);
        }

        public void Resize1(int _h)
        {
            Height = _h;
            Scroll01.Height = _h - Image[2].Height - Image[3].Height - 1;
            Invalidate();
        }

        public void Scroll01_MouseMove(object sender, MouseEventArgs e)
        {
            // Acts only while a button is held and the pointer is more than half a thumb's height
            // from both track ends. Each move pans one full dcalc step, however far the pointer
            // went: up if the thumb's new top is above the old one, otherwise down.
            if (e.Button != MouseButtons.None & e.Y > Image[1].Height / 2d & e.Y < Scroll01.Height - Image[1].Height / 2d)
            {
                if (VscrollY > e.Y - Image[1].Height / 2d)
                {
                    ParentMove(1);
                }
                else
                {
                    ParentMove(2);
                }

                VscrollY = (int)Math.Round(e.Y - Image[1].Height / 2d);
                Scroll01.Invalidate();
            }
        }

        public void ParentMove(int num)
        {
            // 1 up, 2 down
            if (num == 1)
            {
                // Moving the parent down by dcalc and shrinking it by dcalc keeps its bottom edge
                // fixed, while the bar moves up inside it and stays in the same place on screen.
                Parent.Location = new Point(Parent.Location.X, Parent.Location.Y + dcalc);
                Location = new Point(Location.X, Location.Y - dcalc);
                Parent.Height -= dcalc;
            }
            else
            {
                Parent.Location = new Point(Parent.Location.X, Parent.Location.Y - dcalc);
                Location = new Point(Location.X, Location.Y + dcalc);
                Parent.Height += dcalc;
            }
        }

        public void SetValue(int a)
        {
            d = a;
            // Divides the value by the thumb height less both caps, rounds it, and adds the
            // rounded height over the thumb. With a = 265, a 40-pixel thumb, 10-pixel caps and a
            // height of 200: 265 / 20 = 13.25 gives 13, and 200 / 40 gives 5, so dcalc is 18.
            // Math.Round rounds halves to even, so 12.5 gives 12.
            dcalc = (int)Math.Round(Math.Round(a / (double)(Image[1].Height - Image[2].Height - Image[3].Height), 0) + Math.Round(Height / (double)Image[1].Height, 0));
        }

        private void Scroll01_Paint(object sender, PaintEventArgs e)
        {
            if (dcalc != 0)
                e.Graphics.DrawImage(Image[1], 0, VscrollY);
        }

        public void Resize1(int _w, int _h)
        {
            Location = new Point(_w - Image[1].Width, 1);
            Height = _h;
            Scroll01.Size = new Size(Image[0].Width, Height - Image[2].Height - Image[3].Height);
            Invalidate();
        }

        /// <summary>
        /// The top cap pans up, the bottom cap down.
        /// </summary>
        private void Scroll1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Y <= Image[2].Height + 1)
            {
                ParentMove(1);
            }
            else if (e.Y >= Scroll01.Height + Image[2].Height + 1)
            {
                ParentMove(2);
            }
        }

        private void Scroll1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Image[2], 1, 1);
            e.Graphics.DrawImage(Image[3], 1, Scroll01.Height + Image[2].Height + 1);
        }

    }

}
