/*
 * A push button that, when clicked while its DialogResult is not None, copies that result onto its
 * top-level form and then raises Click.
 */
using System;
using Microsoft.AGL.Forms;
using Microsoft.AGL.Common;

namespace System.Windows.Forms
{
	/// <summary>
	/// Summary description for PAL_Button.
	/// </summary>
	public class Button : ButtonBase
	{
		internal DialogResult	m_dlgres = DialogResult.None;

		public Button() : base(Microsoft.AGL.Forms.WNT.WNT_BUTTON)
		{
		}

		public virtual DialogResult DialogResult
		{
			get
			{
				return m_dlgres;
			}
			set
			{
				m_dlgres = value;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			if (m_dlgres != DialogResult.None)
			{
				Control	ctlParent = this.TopLevelControl;
				// Only a top-level control created as a form window is cast to Form. Any other top
				// level is left untouched.
				if (ctlParent != null && ctlParent.m_wnt == Microsoft.AGL.Forms.WNT.WNT_FORM)
				{
					((Form)ctlParent).DialogResult = m_dlgres;
				}
			}
			base.OnClick(e);
		}
	}
}
