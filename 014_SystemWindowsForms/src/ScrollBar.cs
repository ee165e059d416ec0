/*
 * Base for horizontal and vertical scroll bars that keep their range, position and step sizes in
 * the native control rather than in fields. Every property builds an AGL_SCROLLINFO flagged for
 * one field and hands it to _GetInfo or _SetInfo. Those call CTL and, when the call reports
 * PAL_ERR_INVOKE_REQUIRED and CoercionInvokeRequired is set, run themselves again through Invoke.
 * WnProc turns the native value-changed notification into ValueChanged and passes everything else
 * on, and the two subclasses only choose the window type.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public abstract class ScrollBar : Control {
    /// <summary>
    /// Internal, so only subclasses in this assembly can pick the window type.
    /// </summary>
    internal ScrollBar (WNT wnt) : base (wnt) {}

    private void _GetInfo (AGL_SCROLLINFO_GRBIT grbit, out AGL_SCROLLINFO scrollinfo) {
      scrollinfo = new AGL_SCROLLINFO (grbit);
      PAL_ERROR ar = CTL.ScrollBarGetInfo (m_hwn, ref scrollinfo);

      if (PAL_ERROR.PAL_ERR_INVOKE_REQUIRED == ar && CoercionInvokeRequired) {
        // The null slot receives the out parameter of the reflected call and is read back below.
        object[] args = {grbit, null};
        // The method is looked up by name, so a rename of _GetInfo must also change this string.
        Invoke (new MethodCallerHandler (MethodCaller.Call), new object[] {typeof (ScrollBar), this, "_GetInfo",
          BindingFlags.NonPublic | BindingFlags.Instance, args});
        scrollinfo = (AGL_SCROLLINFO)args[1];
      } else {
        MISC.HandleAr (ar);
      }
    }

    private void _SetInfo (ref AGL_SCROLLINFO scrollinfo) {
      PAL_ERROR ar = CTL.ScrollBarSetInfo (m_hwn, ref scrollinfo);

      if (PAL_ERROR.PAL_ERR_INVOKE_REQUIRED == ar && CoercionInvokeRequired) {
        // Same by-name retry as _GetInfo; the struct goes in as the only argument.
        Invoke (new MethodCallerHandler (MethodCaller.Call), new object[] {typeof (ScrollBar), this, "_SetInfo",
          BindingFlags.NonPublic | BindingFlags.Instance, new object[] {scrollinfo}});
      } else {
        MISC.HandleAr (ar);
      }
    }

    internal override PAL_ERROR WnProc (WM wm, int wParam, int lParam) {
      PAL_ERROR ar = PAL_ERROR.PAL_ERR_DEFAULT_HANDLING;

      switch (wm) {
        // A native value change raises ValueChanged and is marked handled, so base.WnProc never
        // sees it.
        case Microsoft.AGL.Forms.WM.WM_SCROLLBAR_NOTIFYVALUECHANGED : {
          OnValueChanged (new EventArgs ());
          ar = PAL_ERROR.PAL_ERR_NO_ERROR;
          break;
        }
        default:
          break;
      }

      if (ar == PAL_ERROR.PAL_ERR_DEFAULT_HANDLING) {
        ar = base.WnProc (wm, wParam, lParam);
      }

      return ar;
    }

    public int Maximum {
      get {
        AGL_SCROLLINFO scrollinfo;

        _GetInfo (AGL_SCROLLINFO_GRBIT.BITF_MAX, out scrollinfo);
        return scrollinfo.m_nMax;
      }
      set {
        AGL_SCROLLINFO scrollinfo = new AGL_SCROLLINFO (AGL_SCROLLINFO_GRBIT.BITF_MAX);

        scrollinfo.m_nMax = value;
        _SetInfo (ref scrollinfo);
      }
    }

    public int Minimum {
      get {
        AGL_SCROLLINFO scrollinfo;

        _GetInfo (AGL_SCROLLINFO_GRBIT.BITF_MIN, out scrollinfo);
        return scrollinfo.m_nMin;
      }
      set {
        AGL_SCROLLINFO scrollinfo = new AGL_SCROLLINFO (AGL_SCROLLINFO_GRBIT.BITF_MIN);

        scrollinfo.m_nMin = value;
        _SetInfo (ref scrollinfo);
      }
    }

    public int Value {
      get {
        AGL_SCROLLINFO scrollinfo;

        _GetInfo (AGL_SCROLLINFO_GRBIT.BITF_VAL, out scrollinfo);
        return scrollinfo.m_nVal;
      }
      set {
        AGL_SCROLLINFO scrollinfo = new AGL_SCROLLINFO (AGL_SCROLLINFO_GRBIT.BITF_VAL);

        scrollinfo.m_nVal = value;
        _SetInfo (ref scrollinfo);
      }
    }

    /// <summary>
    /// The step size lives in m_nInc, selected by BITF_INC.
    /// </summary>
    public int SmallChange {
      get {
        AGL_SCROLLINFO scrollinfo;

        _GetInfo (AGL_SCROLLINFO_GRBIT.BITF_INC, out scrollinfo);
        return scrollinfo.m_nInc;
      }
      set {
        AGL_SCROLLINFO scrollinfo = new AGL_SCROLLINFO (AGL_SCROLLINFO_GRBIT.BITF_INC);

        scrollinfo.m_nInc = value;
        _SetInfo (ref scrollinfo);
      }
    }

    /// <summary>
    /// LargeChange is stored in the native page-visible field, chosen with BITF_PAGEVIS.
    /// </summary>
    public int LargeChange {
      get {
        AGL_SCROLLINFO scrollinfo;

        _GetInfo (AGL_SCROLLINFO_GRBIT.BITF_PAGEVIS, out scrollinfo);
        return scrollinfo.m_nPageVis;
      }
      set {
        AGL_SCROLLINFO scrollinfo = new AGL_SCROLLINFO (AGL_SCROLLINFO_GRBIT.BITF_PAGEVIS);

        scrollinfo.m_nPageVis = value;
        _SetInfo (ref scrollinfo);
      }
    }

    private EventHandler m_ehValueChanged;
    public event EventHandler ValueChanged {
      // Synchronized accessors lock the instance while the handler list is combined or split.
      [MethodImpl (MethodImplOptions.Synchronized)]
      add {
        m_ehValueChanged += value;
      }
      [MethodImpl (MethodImplOptions.Synchronized)]
      remove {
        m_ehValueChanged -= value;
      }
    }

    protected virtual void OnValueChanged (EventArgs e) {
      // The null check skips raising the event when nobody has subscribed.
      if (m_ehValueChanged != null) {
        m_ehValueChanged (this, e);
      }
    }
  }

  public class HScrollBar : ScrollBar {

    public HScrollBar () : base (Microsoft.AGL.Forms.WNT.WNT_HSCROLLBAR) {}
  }

  public class VScrollBar : ScrollBar {

    public VScrollBar () : base (Microsoft.AGL.Forms.WNT.WNT_VSCROLLBAR) {}
  }
}
