/*
 * Fills the picker with one Icon1 per file in the skin's ico folder, laid out in rows, with a
 * Scroll1 bar at the right edge that pans this grid inside its frame. Pressing an icon stores its
 * file name in API.SelectedIcons, where CreateNewIcon picks it up, and removes the whole picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.IO;
using kernel.VBLibrary;


namespace kernel
{
    public class GetIcon2 : Control
    {
        public Icon1[] ico;
        int X, Y;
        Scroll1 _myScroll;

        Scroll1 myScroll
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

        public GetIcon2(int _w, int _h)
        {
            // Holds at most 21 icons; storing a 22nd throws, and the catch below ends the loop, so
            // any later files are left out.
            ico = new Icon1[21];
            X = 0;
            Y = 10;
            Width = _w;
            Height = _h;
            myScroll = new Scroll1(_h - 1);
            myScroll.Location = new Point(_w - myScroll.Width, 1);
            DirectoryInfo di = new DirectoryInfo(API.ARTPath + "ico\\");
            int n = 0;
            foreach (FileInfo fi in di.GetFiles())
            {
                try
                {
                    string name = fi.Name;
                    string text = "";
                    string kind = "File";
                    ico[n] = new Icon1(ref n, ref name, ref text, ref kind, 2, false);
                    // The position moves before each placement. Starting from X = 0, the first
                    // icon goes to 10, then each next one 80 further right, until X passes the
                    // width less the icon's width less 85; then a new row starts at X = 10, 85
                    // lower. With a width of 240 and icons 48 wide the limit is 107, so rows hold
                    // icons at 10, 90 and 170.
                    if (X > _w - ico[n].Width - 85)
                    {
                        X = 10;
                        Y = Y + 85;
                    }
                    else if (X == 0)
                    {
                        X = 10;
                    }
                    else
                    {
                        X = X + 80;
                    }
                    ico[n].Location = new Point(X, Y);
                    ico[n].MouseDown += iconMouseDown;
                    Controls.Add(ico[n]);
                    ico[n].BringToFront();
                    n = n + 1;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exp = ex;
                    ProjectData.ClearProjectError();
                    break;
                }
            }
            // The last row's top sets the bar's step size.
            myScroll.SetValue(Y);
            Controls.Add(myScroll);
            myScroll.BringToFront();
        }

        /// <summary>
        /// Hands the pressed icon's file (ico\ lists in the same order) to the wizard through
        /// API.SelectedIcons and closes the picker.
        /// </summary>
        void iconMouseDown(object sender, MouseEventArgs e)
        {
            API.SelectedIcons = new DirectoryInfo(API.ARTPath + "ico\\").GetFiles()[Array.IndexOf(ico, sender)].Name;
            Parent.Parent.Controls.Remove(Parent);
        }

    }

}
