using System.Drawing;

namespace System.Windows.Forms {
    /// <include file='doc\PaintEventArgs.uex' path='docs/doc[@for="PaintEventArgs"]/*' />
    /// <devdoc>
    ///    <para>Provides data for the paint event.</para>
    /// </devdoc>
    public class PaintEventArgs : EventArgs {

        internal Graphics m_gx;
        internal Rectangle m_rcClip;

        /// <include file='doc\PaintEventArgs.uex' path='docs/doc[@for="PaintEventArgs.PaintEventArgs"]/*' />
        /// <devdoc>
        ///    <para>Initializes a new instance of the <see cref='System.Windows.Forms.PaintEventArgs'/> class.</para>
        /// </devdoc>
        public PaintEventArgs(Graphics graphics, Rectangle clipRectangle) {
            m_gx = graphics;
            m_rcClip = clipRectangle;
        }

        /// <include file='doc\PaintEventArgs.uex' path='docs/doc[@for="PaintEventArgs.ClipRectangle"]/*' />
        /// <devdoc>
        /// <para>
        /// Gets the rectangle in which to paint.
        /// </para>
        /// </devdoc>
        public Rectangle ClipRectangle {
            get {
                return m_rcClip;
            }
        }

        /// <include file='doc\PaintEventArgs.uex' path='docs/doc[@for="PaintEventArgs.Graphics"]/*' />
        /// <devdoc>
        ///    <para>Gets the graphics used to paint.</para>
        /// </devdoc>
        public Graphics Graphics {
            get {
                return m_gx;
            }
        }
    }
}
