/*
 * Numeric spin control whose Increment, Maximum, Minimum and Value are stored only in the native
 * control. Each getter asks _GetInfo for the one field selected by its BITF flag, and each setter
 * fills a new AGL_UPDOWNINFO that carries only that flag and passes it to _SetInfo. WnProc turns
 * the native value-changed notification into ValueChanged and passes every other message to
 * UpDownBase.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using TypePalWnt = Microsoft.AGL.Forms.WNT;
using TypePalError = Microsoft.AGL.Common.PAL_ERROR;

namespace System.Windows.Forms
{
    public class NumericUpDown : UpDownBase
    {
        public NumericUpDown() : base(TypePalWnt.WNT_NUMERICUPDOWN) {
        }

        #region Events
        private EventHandler m_evtValueChanged;

        public event EventHandler ValueChanged {
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	add {
        		m_evtValueChanged += value;
        	}
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	remove {
        		m_evtValueChanged -= value;
        	}
        }
        #endregion

        #region Properties
        /// <summary>
        /// The value is exposed as decimal but stored as int. The explicit cast truncates toward
        /// zero, so setting 2.7 stores 2, and a value outside the int range throws
        /// OverflowException before anything reaches the native control.
        /// </summary>
        public decimal Increment {
            get {
            	// Only the field named by the flag is meaningful in the returned structure.
            	_GetInfo(AGL_UPDOWNINFO_GRBIT.BITF_INC, out AGL_UPDOWNINFO udEInfo);
                return (decimal)udEInfo.m_nInc;
            }
            set {
            	AGL_UPDOWNINFO udEInfo = new AGL_UPDOWNINFO(AGL_UPDOWNINFO_GRBIT.BITF_INC);

            	udEInfo.m_nInc = (int)value;

                _SetInfo(ref udEInfo);
            }
        }
        public decimal Maximum {
            get {
            	_GetInfo(AGL_UPDOWNINFO_GRBIT.BITF_MAX, out AGL_UPDOWNINFO udEInfo);
                return (decimal)udEInfo.m_nMax;
            }
            set {
            	AGL_UPDOWNINFO udEInfo = new AGL_UPDOWNINFO(AGL_UPDOWNINFO_GRBIT.BITF_MAX);

            	udEInfo.m_nMax = (int)value;

                _SetInfo(ref udEInfo);
            }
        }
        public decimal Minimum {
            get {
            	_GetInfo(AGL_UPDOWNINFO_GRBIT.BITF_MIN, out AGL_UPDOWNINFO udEInfo);
                return (decimal)udEInfo.m_nMin;
            }
            set {
            	AGL_UPDOWNINFO udEInfo = new AGL_UPDOWNINFO(AGL_UPDOWNINFO_GRBIT.BITF_MIN);

            	udEInfo.m_nMin = (int)value;

                _SetInfo(ref udEInfo);
            }
        }
        public decimal Value {
            get {
            	_GetInfo(AGL_UPDOWNINFO_GRBIT.BITF_VAL, out AGL_UPDOWNINFO udEInfo);
                return (decimal)udEInfo.m_nVal;
            }
            set {
            	AGL_UPDOWNINFO udEInfo = new AGL_UPDOWNINFO(AGL_UPDOWNINFO_GRBIT.BITF_VAL);

            	udEInfo.m_nVal = (int)value;

                _SetInfo(ref udEInfo);
            }
        }
        #endregion

        protected virtual void OnValueChanged(EventArgs e) {
            if (m_evtValueChanged != null)
            	m_evtValueChanged(this, e);
        }

        /// <summary>
        /// A handled value-changed notification returns AGL_ERROR_PROCESSED and skips the base.
        /// Every other message keeps AGL_ERROR_SUCCESS and goes on to UpDownBase.
        /// </summary>
        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam) {
            PAL_ERROR   err = TypePalError.AGL_ERROR_SUCCESS;

            switch(wm)
            {
                case WM.WM_UPDOWN_NOTIFYVALUECHANGED:           {
                    OnValueChanged(new EventArgs());
                    err = TypePalError.AGL_ERROR_PROCESSED;
                                                                }
                break;
            }

            if (TypePalError.AGL_ERROR_SUCCESS == err)
                err = base.WnProc(wm, wParam, lParam);

            return err;
        }
    }

}
