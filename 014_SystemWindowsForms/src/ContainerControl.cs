/*
 * Adds automatic scaling and validation settings to a scrollable control. Scaling divides the
 * current dimensions (the display DPI in Dpi mode) by the stored design dimensions to get a
 * factor. PerformAutoScale suspends layout, runs Scale on this control and its children with that
 * factor, then stores the current dimensions so the same factor is not applied again. Changing the
 * dimensions or the mode sets fScalingNeeded and tries scaling at once. PerformAutoScaleLayout
 * runs the pending scale only while layout is not suspended, and WnProc retries it after each
 * WM_SIZE.
 */
namespace System.Windows.Forms {
using System;
using System.Drawing;
using System.Security.Permissions;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

/// <devdoc>
///     ContainerControl
///
///     A container control is an abstract control intended to be used as a 
///     base class for containers that want to enable the various
///     container aspects like ActiveControl, Focus, Validation etc.
/// </devdoc>
    /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl"]/*' />
    public class ContainerControl : ScrollableControl {
        /// <summary>
        /// Design dimensions that the scale factor divides by. SizeF.Empty gives a factor of 1.
        /// </summary>
        private SizeF                       m_sizfAutoScaleDim;
        private SizeF                       m_sizfCurrentAutoScaleDim;
        private AutoScaleMode               m_asmCur;
        private AutoValidate                m_autovalid;

        /// <summary>
        /// Set while scaling is pending. PerformAutoScale clears it whenever it is asked to scale
        /// included bounds, even if the mode caused no scaling.
        /// </summary>
        internal bool fScalingNeeded;

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.ContainerControl"]/*' />
        public ContainerControl() : this(WNT.WNT_BASE) {
        }

        internal ContainerControl(WNT wnt) : this(wnt, 0) {
        }

        internal ContainerControl(WNT wnt, uint dwStyle) : base(wnt, dwStyle) {
            this.fScalingNeeded = true;
            this.m_sizfAutoScaleDim = SizeF.Empty;
            // Inherit mode means a new container does not scale itself until a mode is chosen.
            this.m_asmCur = AutoScaleMode.Inherit;
            this.m_autovalid = AutoValidate.Inherit;
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.BindingContext"]/*' />
        public override BindingContext BindingContext {
            get {
                BindingContext bc = base.BindingContext;
                if (bc == null) {
                    // Created when first read and stored through the setter, so later reads return
                    // the same context.
                    bc = new BindingContext();
                    this.BindingContext = bc;
                }
                return bc;
            }
            set {
                base.BindingContext = value;
            }
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.AutoScaleDimensions"]/*' />
        public SizeF AutoScaleDimensions {
            get { 
                return this.m_sizfAutoScaleDim; 
            }
            set {
                // Negative sizes throw. An empty size is stored but starts no scaling.
                if (value.Width < 0 || value.Height < 0) {
                    throw new ArgumentException();
                }

                this.m_sizfAutoScaleDim = value;

                if (!this.m_sizfAutoScaleDim.IsEmpty) {
                    LayoutScalingNeeded();
                }
            }
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.CurrentAutoScaleDimensions"]/*' />
        public SizeF CurrentAutoScaleDimensions {
            get {
                // In Dpi mode the current dimensions are the display DPI, so the factor becomes
                // current DPI over design DPI. In the other modes the stored design dimensions are
                // returned, which gives a factor of 1.
                if (this.m_asmCur == AutoScaleMode.Dpi) {
                    int dxDpiNow, dyDpiNow;
                    PAL_ERROR har = WL.GetDpi(out dxDpiNow, out dyDpiNow);
                    MISC.HandleAr(har);
                    return new SizeF(dxDpiNow, dyDpiNow);
                } else {
                    return this.m_sizfAutoScaleDim;
                }
            }
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.AutoScaleMode"]/*' />
        public AutoScaleMode AutoScaleMode {
            get {
                return this.m_asmCur;
            }
            set {
                switch (value) {
                case AutoScaleMode.None:
                case AutoScaleMode.Dpi:
                case AutoScaleMode.Inherit:
                    // Setting the same mode again does nothing. A change to Dpi or Inherit
                    // requests scaling, while a change to None only records the mode.
                    if (this.m_asmCur != value) {
                        this.m_asmCur = value;
                        this.m_sizfCurrentAutoScaleDim = SizeF.Empty;

                        if (value != AutoScaleMode.None)
                            LayoutScalingNeeded();
                    }
                    break;

                default:
                    throw new ArgumentException();
                }
            }
        }

        /// <devdoc>
        ///     AutoScaleFactor is the new size/old size factor or 1.0f.
        /// </devdoc>
        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.AutoScaleFactor"]/*' />
        protected SizeF AutoScaleFactor {
            get {
                float factorWidth, factorHeight;
                if (!this.m_sizfAutoScaleDim.IsEmpty) {
                    SizeF sizfCurrentPels = CurrentAutoScaleDimensions;
                    // Example: design 96 by 96 and current 144 by 144 give 1.5 by 1.5. An empty
                    // design size gives 1 by 1.
                    factorWidth = sizfCurrentPels.Width / this.m_sizfAutoScaleDim.Width;
                    factorHeight = sizfCurrentPels.Height / this.m_sizfAutoScaleDim.Height;
                } else {
                    factorWidth = 1;
                    factorHeight = 1;
                }

                return new SizeF(factorWidth, factorHeight);
            }
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.PerformAutoScale"]/*' />
        public void PerformAutoScale() {
            this.PerformAutoScale(true, true);
        }

        /// <devdoc>
        ///     PerformAutoScale invokes SuspendAllLayout and ResumeAllLayout around the scaling of this container.
        /// </devdoc>
        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.PerformAutoScale1"]/*' />
        internal void PerformAutoScale(bool fIncludedBounds, bool fExcludedBounds) {
            bool fLayoutSuspended = false;

            try {
                // Given the three modes the setter accepts, scaling happens only in Dpi mode. None
                // and Inherit go straight to the finally block.
                if (this.AutoScaleMode != AutoScaleMode.None && this.AutoScaleMode != AutoScaleMode.Inherit) {
                    SuspendAllLayout(this);
                    fLayoutSuspended = true;

                    SizeF sizfIncluded = SizeF.Empty;
                    SizeF sizfExcluded = SizeF.Empty;
                    SizeF sizfCurrentFactor = this.AutoScaleFactor;
                    // Each kind of bounds gets the factor only when requested and otherwise stays
                    // SizeF.Empty. PerformAutoScaleLayout asks for included bounds only.
                    if (fIncludedBounds)
                        sizfIncluded = sizfCurrentFactor;
                    if (fExcludedBounds)
                        sizfExcluded = sizfCurrentFactor;

                    Scale(sizfIncluded, sizfExcluded, this);

                    // Storing the current dimensions as the new design dimensions makes the next
                    // factor 1, so a repeated call does not scale twice.
                    this.m_sizfAutoScaleDim = this.CurrentAutoScaleDimensions;
                }
            }
            finally {
                // Runs even when scaling was skipped or threw, so a pending request is dropped
                // once an included-bounds pass has been tried. Layout is resumed only if it was
                // suspended here.
                if (fIncludedBounds)
                    this.fScalingNeeded = false;

                if (fLayoutSuspended == true)
                    ResumeAllLayout(this, false);
            }
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.Scale1"]/*' />
        internal override void Scale(SizeF includedFactor, SizeF excludedFactor, Control requestingControl) {
            // Inherit containers are scaled by the base class, without using their own factor.
            if (this.AutoScaleMode == AutoScaleMode.Inherit) {
                base.Scale(includedFactor, excludedFactor, requestingControl);
                return;
            }

            SizeF cumulativeExcludedFactor = excludedFactor;
            SizeF cumulativeIncludedFactor = includedFactor;

            // A requested excluded factor is replaced by this container's own AutoScaleFactor
            // before it is passed to the children.
            if (!cumulativeExcludedFactor.IsEmpty) {
                cumulativeExcludedFactor = this.AutoScaleFactor;
            }

            // In None mode the children's included bounds get factor 1, while this control still
            // receives includedFactor.
            if (this.AutoScaleMode == AutoScaleMode.None) {
                cumulativeIncludedFactor = new SizeF(1F, 1F);
            }

            SizeF autoScaleFactor = cumulativeExcludedFactor;

            // With a parent and an excluded factor, this control's own excluded factor becomes
            // Empty when it made the request, and the caller's excludedFactor otherwise. Without a
            // parent it is cumulativeExcludedFactor.
            if (excludedFactor.IsEmpty == false && this.Parent != null) {
                autoScaleFactor = SizeF.Empty;

                // If the requestor is us, we need to check to see if we need to be resized.  If the requestor
                // is our parent, we just need to fall through and do the normal operation of the delegate loop,
                // although inverted.
                bool scaleOurselves = !(requestingControl == this);
                if (scaleOurselves) {
                    autoScaleFactor = excludedFactor;
                }
            }

            // this will scale the size and position of this control.
            ScaleControl(includedFactor, autoScaleFactor, requestingControl);

            // now scale our children.
            ScaleChildControls(cumulativeIncludedFactor, cumulativeExcludedFactor, requestingControl);
        }

        private void LayoutScalingNeeded() {
            fScalingNeeded = true;
            PerformAutoScaleLayout();
        }

        internal void PerformAutoScaleLayout() {
            // Waits while m_cLayoutSuspend is non-zero and does nothing when no request is
            // pending. Only included bounds are scaled.
            if(m_cLayoutSuspend == 0 && fScalingNeeded) {
                PerformAutoScale(true, false);
            }
        }

        /// <include file='doc\ContainerControl.uex' path='docs/doc[@for="ContainerControl.AutoValidate"]/*' />
        public AutoValidate AutoValidate {
            get {
                AutoValidate currentAutoValidate = m_autovalid;                    

                if (currentAutoValidate == AutoValidate.Inherit) {
                    // Inherit is resolved through _GetContainerAutoValidate. The default passed in
                    // depends on the AppDomain compatibility major version: EnableAllowFocusChange
                    // for 1, EnablePreventFocusChange otherwise.
                    currentAutoValidate = _GetContainerAutoValidate(AppDomain.CompatVersion.Major == 1 ? AutoValidate.EnableAllowFocusChange : AutoValidate.EnablePreventFocusChange);
                }
                return currentAutoValidate;
            }
            set {
                // Only these four values are stored; anything else throws.
                if (!(value == AutoValidate.Disable ||
                     value == AutoValidate.EnablePreventFocusChange ||
                     value == AutoValidate.EnableAllowFocusChange ||
                     value == AutoValidate.Inherit)) {

                    throw new ArgumentException();

                }

                m_autovalid = value;   
            }
        }

        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam) {
            PAL_ERROR dResult = base.WnProc(wm, wParam, lParam);
            // After the base class has handled the resize, a pending scaling request is retried.
            // This covers requests made while layout was suspended.
            if (wm == WM.WM_SIZE) {
                PerformAutoScaleLayout();
            }
            return dResult;
        }
    }
}
