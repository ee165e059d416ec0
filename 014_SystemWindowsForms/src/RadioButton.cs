/*
 * Wraps a native radio button: reads and writes its checked state through CTL and turns the native
 * value-changed notification into the CheckedChanged event. WnProc consumes only that one message
 * and passes every other one to ButtonBase. The Checked accessors retry through Invoke, looked up
 * by accessor name, when the native call asks for it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public class RadioButton : ButtonBase {

    public RadioButton () : base (Microsoft.AGL.Forms.WNT.WNT_RADIOBUTTON) {}

    internal override PAL_ERROR WnProc (WM wm, int wParam, int lParam) {
      PAL_ERROR ar = PAL_ERROR.PAL_ERR_DEFAULT_HANDLING;

      switch (wm) {
        case Microsoft.AGL.Forms.WM.WM_RADIOBUTTON_NOTIFYVALUECHANGED : {
          OnCheckedChanged (new EventArgs ());
          ar = PAL_ERROR.PAL_ERR_NO_ERROR;
          break;
        }
        default:
          break;
      }

      // Messages still at PAL_ERR_DEFAULT_HANDLING fall through to the base handler; the handled
      // one returns PAL_ERR_NO_ERROR without reaching it.
      if (ar == PAL_ERROR.PAL_ERR_DEFAULT_HANDLING) {
        ar = base.WnProc (wm, wParam, lParam);
      }

      return ar;
    }

    public bool Checked {
      get {
        PAL_ERROR ar;
        int iCheckState;

        ar = CTL.BaseButtonGetValue (m_hwn, out iCheckState);
        if (PAL_ERROR.PAL_ERR_INVOKE_REQUIRED == ar && CoercionInvokeRequired) {
          return (bool)Invoke (new MethodCallerHandler (MethodCaller.Call),
            new object[] {typeof (RadioButton), this, "get_Checked", BindingFlags.Public | BindingFlags.Instance, null});
        }
        MISC.HandleAr (ar);
        // Any nonzero native state counts as checked.
        return !(iCheckState == 0);
      }
      set {
        PAL_ERROR ar = CTL.BaseButtonSetValue (m_hwn, value ? 1 : 0);

        if (PAL_ERROR.PAL_ERR_INVOKE_REQUIRED == ar && CoercionInvokeRequired) {
          Invoke (new MethodCallerHandler (MethodCaller.Call), new object[] {typeof (RadioButton), this, "set_Checked",
            BindingFlags.Public | BindingFlags.Instance, new object[] {value}});
        } else {
          MISC.HandleAr (ar);
        }
      }
    }

    private EventHandler m_ehCheckedChanged;
    public event EventHandler CheckedChanged {
      // Both accessors are synchronized on the instance, so concurrent subscribe and unsubscribe
      // calls do not lose handlers.
      [MethodImpl (MethodImplOptions.Synchronized)]
      add {
        m_ehCheckedChanged += value;
      }
      [MethodImpl (MethodImplOptions.Synchronized)]
      remove {
        m_ehCheckedChanged -= value;
      }
    }

    protected virtual void OnCheckedChanged (EventArgs e) {
      if (m_ehCheckedChanged != null) {
        m_ehCheckedChanged (this, e);
      }
    }
  }
}
