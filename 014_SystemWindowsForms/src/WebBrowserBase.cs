using Microsoft.AGL.Forms;
using Microsoft.AGL.Common;

namespace System.Windows.Forms
{
    /// <summary>
    /// A default control for web browser which is intended to be subclassed
    /// </summary>
    public class WebBrowserBase: Control
    {
        /// <summary>
        /// The internal constructor means only this assembly can derive. The subclass chooses the
        /// window type.
        /// </summary>
        internal WebBrowserBase(WNT wnt) : base (wnt){}
    }
}
