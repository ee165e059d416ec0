/*
 * Draws the start button from the first skin image and takes that image's size. Its constructor
 * records the image height in API.intTbar. It sets API.SY to the screen height on "mac" and to the
 * image height otherwise, and the form's resize code uses API.SY to place the bottom bars.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace kernel
{
    public partial class Start : Control
    {

        private Image Image1;
        public Start()
        {
            this.Paint += Start_Paint;

            this.Image1 = new Bitmap(API.img_stt[0]);
            API.intTbar = this.Image1.Height;
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(API.OS, "mac", false) == 0)
            {
                API.SY = API.ScreenY;
            }
            else
            {
                API.SY = Image1.Height;
            }

            this.Width = this.Image1.Width;
            this.Height = this.Image1.Height;
        }

        private void Start_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(this.Image1, 0, 0);
        }
    }
}
