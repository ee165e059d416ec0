using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using TypePalWnt = Microsoft.AGL.Forms.WNT;

namespace System.Windows.Forms {
    /// <include file='doc\Panel.uex' path='docs/doc[@for="Panel"]/*' />
    /// <devdoc>
    /// Panel is a lightweight control that is useful for "grouping"
    /// controls.
    /// </devdoc>
    public class Panel : ScrollableControl {

        /// <include file='doc\Panel.uex' path='docs/doc[@for="Panel.Panel"]/*' />
        public Panel() : base(TypePalWnt.WNT_PANEL) {
        }

        /// <include file='doc\Panel.uex' path='docs/doc[@for="Panel.Panel1"]/*' />
        internal Panel(TypePalWnt wnt) : base(wnt) {
        }
    }
}
