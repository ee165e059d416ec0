/*
 * Exposes the native scroll settings of a window as the AutoScroll, margin and position
 * properties, and scales the scroll margin together with the control's bounds. While layout is
 * suspended, AutoScroll is held in m_fScrollableSav instead of reaching the native window.
 */
namespace System.Windows.Forms {
using System.Drawing;
using System.Security.Permissions;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

    /// <include file='doc\ScrollableControl.uex' path='docs/doc[@for="ScrollableControl"]/*' />
    public class ScrollableControl : Control {

        /// <include file='doc\ScrollableControl.uex' path='docs/doc[@for="ScrollableControl.ScrollableControl"]/*' />
        public ScrollableControl() {
        }

        internal ScrollableControl(WNT wnt) : base(wnt) {
        }

        internal ScrollableControl(WNT wnt, uint dwStyle) : base(wnt, dwStyle) {
        }

        /// <include file='doc\ScrollableControl.uex' path='docs/doc[@for="ScrollableControl.AutoScroll"]/*' />
        public virtual bool AutoScroll {
            get {
                // While layout is suspended, the cached value is returned without querying the
                // native window.
                if (m_cLayoutSuspend > 0)
                    return m_fScrollableSav;

                BOOL bScrollable;
                PAL_ERROR har = WL.GetScrollable(m_hwn, out bScrollable);
                MISC.HandleAr(har);
                return MISC.FFromBool(bScrollable);
            }
            
            set {
                // The value is cached on every set, and is sent to the native window only when
                // layout is not suspended.
                m_fScrollableSav = value;
                if (m_cLayoutSuspend > 0)
                    return;
                
                PAL_ERROR har = WL.SetScrollable(m_hwn, MISC.BoolFromF(value));
                MISC.HandleAr(har);
            }
        }

        /// <include file='doc\ScrollableControl.uex' path='docs/doc[@for="ScrollableControl.AutoScrollMargin"]/*' />
        public Size AutoScrollMargin {
            get {
                int dxScroll, dyScroll;
                PAL_ERROR har = WL.GetScrollMargin(m_hwn, out dxScroll, out dyScroll);
                MISC.HandleAr(har);
                return new Size(dxScroll, dyScroll);
            }

            set {
                PAL_ERROR har = WL.SetScrollMargin(m_hwn, value.Width, value.Height);
                MISC.HandleAr(har);
            }
        }

        /// <include file='doc\ScrollableControl.uex' path='docs/doc[@for="ScrollableControl.AutoScrollPosition"]/*' />
        public Point AutoScrollPosition {
            get {
                int xScroll, yScroll;
                PAL_ERROR har = WL.GetScrollPos(m_hwn, out xScroll, out yScroll);
                MISC.HandleAr(har);
                return new Point(xScroll, yScroll);
            }

            set {
                PAL_ERROR har = WL.SetScrollPos(m_hwn, value.X, value.Y);
                MISC.HandleAr(har);
            }
        }

        /// <include file='doc\ScrollableControl.uex' path='docs/doc[@for="ScrollableControl.ScaleControl"]/*' />
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
            float includedFactorWidth;
            // Axes not named in specified get factor 1. For example, factor 2 by 3 with only Width
            // specified passes 2 and 1 to ScaleSize.
            if ((specified & BoundsSpecified.Width) == BoundsSpecified.Width) 
                includedFactorWidth = factor.Width;
            else
                includedFactorWidth = 1;
            float includedFactorHeight;
            if ((specified & BoundsSpecified.Height) == BoundsSpecified.Height) 
                includedFactorHeight = factor.Height;
            else
                includedFactorHeight = 1;

            // The margin is scaled before base.ScaleControl handles the bounds.
            AutoScrollMargin = MISCDraw.ScaleSize(AutoScrollMargin, includedFactorWidth, includedFactorHeight);
            base.ScaleControl(factor, specified);
        }
    }
}
