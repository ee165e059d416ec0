/*
 * Frames the icon picker: a title bar with a GetIcon2 grid below it that fills the rest of the
 * height. The grid removes this frame from its container once an icon is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;


namespace kernel
{
    public class GetIcon1 : Control
    {
        Image Image0;
        TitleBar1 _myTitleBar;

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
        public GetIcon1(int _w)
        {

            Width = _w;
            // Two thirds of the screen height, rounded: a ScreenY of 320 gives 213.
            Height = (int)Math.Round(API.ScreenY / 1.5);
            string title = "Select Icon";
            string text2 = "";
            string text3 = "";
            myTitleBar = new TitleBar1(1, 0, 0, 0, Width, Height, 1, ref title, ref text2, ref text3);
            Controls.Add(myTitleBar);
            GetIcon2 g = new GetIcon2(Width, Height - myTitleBar.Height);
            Controls.Add(g);
            g.Location = new Point(0, myTitleBar.Height);
        }


    }

}
