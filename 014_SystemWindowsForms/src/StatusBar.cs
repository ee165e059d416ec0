/*
 * Creates a native status bar control with no members of its own.
 */
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public class StatusBar : Control {

    public StatusBar () : base (Microsoft.AGL.Forms.WNT.WNT_STATUSBAR) {}
  }
}
