/*
 * Draws the start menu as two skin images stacked, the head over the rows, and sizes itself to
 * hold both; the form attaches the mouse handling that picks a row.
 */
using System.Drawing;
using System.Windows.Forms;
namespace kernel
{
    public partial class StartMenu1 : Control
    {

        private Image Image1;
        private Image Icon1;
        private Image Image2;
        public StartMenu1()
        {
            this.Paint += StartMenu1_Paint;

            this.Image1 = new Bitmap(API.img_stt[1]);
            this.Image2 = new Bitmap(API.img_stt[2]);
            // The width comes from the rows image only, so a wider head image is cut off at the
            // right.
            this.Width = this.Image2.Width;
            this.Height = this.Image1.Height + this.Image2.Height;
        }

        /// <summary>
        /// Image1 is the menu's head, Image2 its rows.
        /// </summary>
        private void StartMenu1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(this.Image1, 0, 0);
            e.Graphics.DrawImage(this.Image2, 0, this.Image1.Height);
        }
    }
}
