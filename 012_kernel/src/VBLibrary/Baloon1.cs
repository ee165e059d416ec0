/*
 * Shows a tip balloon: a skin picture with the text drawn on it, over the slice of the desktop
 * background behind it. Moving the pointer over it with the left button held removes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace kernel.VBLibrary
{
    public partial class Baloon1 : Control
    {
        Image Image1;
        string aText;

        public Baloon1(string txt, int t = 2014)
        {
            MouseMove += Baloon1_MouseMove;
            Paint += Baloon1_Paint;
            // t names the picture file, 2014.png by default, and the picture sets the balloon's
            // size.
            Image1 = new Bitmap(API.ARTPath + Conversions.ToString(t) + ".png");
            if (t == 2015)
            {
                // With picture 2015 the text starts two lines lower.
                aText = "\r\n\r\n" + txt;
            }
            else
            {
                aText = txt;
            }
            Width = Image1.Width;
            Height = Image1.Height;
            // The key is set on the shared API.m_mattr, so this colour turns transparent in every
            // image drawn with it, not only here.
            API.m_mattr.SetColorKey(Color.FromArgb(255, 0, 206), Color.FromArgb(255, 0, 206));
        }

        /// <summary>
        /// Touched, the balloon goes away. The pressed pointer's later moves still reach it, gone.
        /// </summary>
        private void Baloon1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Parent != null)
            {
                Parent.Controls.Remove(this);
            }
        }

        private void Baloon1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(API.backgroundImage, 0 - Location.X, 0 - Location.Y);
            e.Graphics.DrawImage(Image1, new Rectangle(0, 0, Image1.Width, Image1.Height), 0, 0, Image1.Width, Image1.Height, GraphicsUnit.Pixel, API.m_mattr);
            e.Graphics.DrawString(aText, API.FontSize, new SolidBrush(Color.Black), 5, 5);
        }

    }
}
