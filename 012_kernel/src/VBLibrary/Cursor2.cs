/*
 * Animates a cursor: a control the size of the first frame holds one PictureBox, and each call to
 * RotateImg moves that box to the next frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace kernel.VBLibrary
{
    public partial class Cursor2 : Control
    {
        Image[] Image;
        PictureBox _Cursor;

        internal virtual PictureBox Cursor
        {
            get
            {
                return _Cursor;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {

                _Cursor = value;
            }
        }

        /// <summary>
        /// Index of the next frame to show.
        /// </summary>
        int i;
        public Cursor2()
        {
            Image = new Image[8];
            Cursor = new PictureBox();
            // The frames must be loaded before the size is read from Image[0].
            LoadImg();
            Width = Image[0].Width;
            Height = Image[0].Height;
            Cursor.Location = new Point(0, 0);
            Cursor.Size = new Size(Image[0].Width, Image[0].Height);
            Cursor.Image = Image[0];
            Controls.Add(Cursor);
        }

        /// <summary>
        /// The frames are the skin's ico\cursor2.0.gif to cursor2.7.gif.
        /// </summary>
        public void LoadImg()
        {
            for (int n = 0; n <= 7; n++)
            {
                Image[n] = new Bitmap(API.ico_load + "cursor2." + Conversions.ToString(n) + ".gif");
            }
        }

        public void RotateImg()
        {
            try
            {
                // i starts at 0 and is reset to 0 once it reaches 7, before the frame is set.
                if (i == 7)
                {
                    i = 0;
                }
                Cursor.Image = Image[i];
                i = i + 1;
            }
            catch (Exception ex)
            {
                // Any error is swallowed, and the picture box keeps its last frame.
                ProjectData.SetProjectError(ex);
                Exception exp = ex;
                ProjectData.ClearProjectError();
            }
        }

    }

}
