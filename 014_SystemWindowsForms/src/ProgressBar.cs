/*
 * Exposes a native progress bar's minimum, maximum and current value as properties. Each getter or
 * setter builds an AGL_PROGRESSINFO flagged for the one field it touches and passes it through
 * _GetInfo or _SetInfo. Those call CTL, and when the native layer answers PAL_ERR_INVOKE_REQUIRED
 * and CoercionInvokeRequired holds, they run themselves again through Invoke. No value is cached,
 * so every read asks the native control.
 */
using System.Reflection;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public sealed class ProgressBar : Control {

    public ProgressBar () : base (Microsoft.AGL.Forms.WNT.WNT_PROGRESSBAR) {}

    private void _GetInfo (AGL_PROGRESSINFO_GRBIT grbit, out AGL_PROGRESSINFO progressinfo) {
      progressinfo = new AGL_PROGRESSINFO (grbit);
      PAL_ERROR ar = CTL.ProgressBarGetInfo (m_hwn, ref progressinfo);

      if (PAL_ERROR.PAL_ERR_INVOKE_REQUIRED == ar && CoercionInvokeRequired) {
        // args[1] is the slot for the out parameter; the value the reflected call leaves there is
        // copied back below.
        object[] args = {grbit, null};
        // The method is found by its name string, so renaming _GetInfo or _SetInfo breaks this
        // path without a compile error.
        Invoke (new MethodCallerHandler (MethodCaller.Call), new object[] {typeof (ProgressBar), this, "_GetInfo",
          BindingFlags.NonPublic | BindingFlags.Instance, args});
        progressinfo = (AGL_PROGRESSINFO)args[1];
      } else {
        MISC.HandleAr (ar);
      }
    }

    private void _SetInfo (ref AGL_PROGRESSINFO progressinfo) {
      PAL_ERROR ar = CTL.ProgressBarSetInfo (m_hwn, ref progressinfo);

      if (PAL_ERROR.PAL_ERR_INVOKE_REQUIRED == ar && CoercionInvokeRequired) {
        Invoke (new MethodCallerHandler (MethodCaller.Call), new object[] {typeof (ProgressBar), this, "_SetInfo",
          BindingFlags.NonPublic | BindingFlags.Instance, new object[] {progressinfo}});
      } else {
        MISC.HandleAr (ar);
      }
    }

    public int Maximum {
      get {
        AGL_PROGRESSINFO progressinfo;

        _GetInfo (AGL_PROGRESSINFO_GRBIT.BITF_MAX, out progressinfo);
        return progressinfo.m_nMax;
      }
      set {
        // Only the BITF_MAX flag is passed, matching the single field written next.
        AGL_PROGRESSINFO progressinfo = new AGL_PROGRESSINFO (AGL_PROGRESSINFO_GRBIT.BITF_MAX);

        progressinfo.m_nMax = value;
        _SetInfo (ref progressinfo);
      }
    }

    public int Minimum {
      get {
        AGL_PROGRESSINFO progressinfo;

        _GetInfo (AGL_PROGRESSINFO_GRBIT.BITF_MIN, out progressinfo);
        return progressinfo.m_nMin;
      }
      set {
        AGL_PROGRESSINFO progressinfo = new AGL_PROGRESSINFO (AGL_PROGRESSINFO_GRBIT.BITF_MIN);

        progressinfo.m_nMin = value;
        _SetInfo (ref progressinfo);
      }
    }

    public int Value {
      get {
        AGL_PROGRESSINFO progressinfo;

        _GetInfo (AGL_PROGRESSINFO_GRBIT.BITF_VAL, out progressinfo);
        return progressinfo.m_nVal;
      }
      set {
        AGL_PROGRESSINFO progressinfo = new AGL_PROGRESSINFO (AGL_PROGRESSINFO_GRBIT.BITF_VAL);

        progressinfo.m_nVal = value;
        _SetInfo (ref progressinfo);
      }
    }
  }
}
