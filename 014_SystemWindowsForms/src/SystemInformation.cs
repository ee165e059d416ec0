/*
 * Static read-only queries of system values: double-click time, main menu bar height and border
 * size, each fetched fresh from the native layer on every read.
 */
using System.Drawing;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public class SystemInformation {
    internal SystemInformation () {}

    public static int DoubleClickTime {
      get {
        PAL_ERROR ar;
        int cmsec;

        ar = WLMISC.GetDoubleClickTime (out cmsec);
        MISC.HandleAr (ar);
        return cmsec;
      }
    }

    public static int MenuHeight {
      get {
        PAL_ERROR ar;
        int dy;

        ar = WLMISC.GetMainMenuBarHeight (out dy);
        MISC.HandleAr (ar);
        return dy;
      }
    }

    public static Size BorderSize {
      get {
        PAL_ERROR ar;
        int cx;
        int cy;

        ar = WLMISC.GetSystemMetricsBorder (out cx, out cy);
        MISC.HandleAr (ar);
        // The two out values become the width and height of the returned Size.
        return new Size (cx, cy);
      }
    }
  }
}
