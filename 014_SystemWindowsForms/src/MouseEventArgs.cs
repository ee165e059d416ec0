using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
    /// <include file='doc\MouseEventArgs.uex' path='docs/doc[@for="MouseEventArgs"]/*' />
    /// <devdoc>
    ///    <para>Provides
    ///       data for the <see langword='MouseMove'/>, <see langword='MouseDown'/>, <see langword='MouseWheel'/> and <see langword='MouseUp'/>events.</para>
    /// </devdoc>
    public class MouseEventArgs : EventArgs {
        /// <summary>
        /// X and Y are stored exactly as given. Button is the only other value kept.
        /// </summary>
        private int m_x;
        private int m_y;
        private MouseButtons m_mbtn;

        /// <include file='doc\MouseEventArgs.uex' path='docs/doc[@for="MouseEventArgs.MouseEventArgs3"]/*' />
        /// <devdoc>
        /// <para>Initializes a new instance of the <see cref='System.Windows.Forms.MouseEventArgs'/> class.</para>
        /// </devdoc>
        private MouseEventArgs() {
            m_mbtn = MouseButtons.None;
        }

        /// <include file='doc\MouseEventArgs.uex' path='docs/doc[@for="MouseEventArgs.MouseEventArgs"]/*' />
        /// <devdoc>
        /// <para>Initializes a new instance of the <see cref='System.Windows.Forms.MouseEventArgs'/> class.</para>
        /// </devdoc>
        public MouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) {
            m_x = x;
            m_y = y;
            m_mbtn = button;
        }

        /// <include file='doc\MouseEventArgs.uex' path='docs/doc[@for="MouseEventArgs.X"]/*' />
        /// <devdoc>
        ///    <para>Gets the x-coordinate of the mouse during the generating mouse event.</para>
        /// </devdoc>
        public int X {
            get {
                return m_x;
            }
        }

        /// <include file='doc\MouseEventArgs.uex' path='docs/doc[@for="MouseEventArgs.Y"]/*' />
        /// <devdoc>
        ///    <para>Gets the y-coordinate
        ///       of the mouse during the generating mouse event.</para>
        /// </devdoc>
        public int Y {
            get {
                return m_y;
            }
        }

        /// <include file='doc\MouseEventArgs.uex' path='docs/doc[@for="MouseEventArgs.Button"]/*' />
        /// <devdoc>
        ///    <para>Gets the mouse button that was pressed.</para>
        /// </devdoc>
        public MouseButtons Button {
            get {
                return m_mbtn;
            }
        }
    }
}
