/*
 * A label that raises Click both on the native link notification and when Enter is pressed.
 */
using System;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	public class LinkLabel : Label
	{
		public LinkLabel( ): base(WNT.WNT_LINKLABEL)
		{
		}

		internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
		{
			PAL_ERROR ar = PAL_ERROR.PAL_ERROR_OK;
			switch(wm)
			{
			case WM.WM_LINKLABEL_NOTIFYCLICKED:
				OnClick(new EventArgs());
				// The notification is consumed here and not passed to base.WnProc.
				ar = PAL_ERROR.PAL_ERROR_REQUESTIGNORED;
				break;
			}
			if (ar == PAL_ERROR.PAL_ERROR_OK)
				ar = base.WnProc(wm, wParam, lParam);

			return ar;
		}

		// Handle 'enter'
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// KeyCode ignores modifiers, so Shift+Enter or Ctrl+Enter also raise Click, after the
			// base handler runs.
			if (e.KeyCode == Keys.Return)
			{
				OnClick(new EventArgs());
			}
		}
	}
}
