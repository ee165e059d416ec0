/*
 * Reports the desktop rectangle from the native layer; Bounds and WorkingArea differ only in the
 * fDeskOnly flag they pass.
 */
using System.Drawing;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public class Screen {
    internal Screen () {}

    internal Rectangle _RcDesk (BOOL fDeskOnly) {
      PAL_ERROR ar;
      RC rc;

      ar = WLMISC.GetDesktopArea (out rc, fDeskOnly);
      MISC.HandleAr (ar);
      return RC.RectangleFromRc (rc);
    }

    public Rectangle Bounds {
      get {
        return _RcDesk (BOOL.False);
      }
    }

    public Rectangle WorkingArea {
      get {
        return _RcDesk (BOOL.True);
      }
    }

    /// <summary>
    /// Screen holds no state, so a fresh instance on each call is equivalent.
    /// </summary>
    public static Screen PrimaryScreen {
      get {
        return new Screen ();
      }
    }
  }
}
