/*
 * Shared base for button-style controls. It turns the native clicked notification into OnClick and
 * hands every other message to Control's WnProc.
 */
using System;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;


namespace System.Windows.Forms
{
	/// <summary>
	///		Summary description for PAL_ButtonBase.
	/// </summary>
	public abstract class ButtonBase : Control
	{
		internal ButtonBase(Microsoft.AGL.Forms.WNT wnt) : base(wnt)
		{
		}

		internal ButtonBase(Microsoft.AGL.Forms.WNT wnt, uint dwStyle) : base(wnt, dwStyle)
		{
		}

		internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
		{
			PAL_ERROR armResult = PAL_ERROR.NO_ERROR;

			switch (wm)
			{
				case WM.WM_BUTTON_NOTIFYCLICKED:
					OnClick(new EventArgs());
					// Once armResult is no longer NO_ERROR, the base WnProc call below is skipped,
					// so the click message is handled only here.
					armResult = (PAL_ERROR)4097;
					break;
			}

			// Call base class to generate events and process messages
			if (armResult == PAL_ERROR.NO_ERROR)
			{
				armResult = base.WnProc(wm, wParam, lParam);
			}

			return armResult;
		}
	}
}
