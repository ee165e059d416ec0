/*
 * A text label whose alignment is read and written through the native control's style.
 */
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using System.Drawing;

namespace System.Windows.Forms
{
	public class Label: Control
	{
		/// <summary>
		/// Lets subclasses create a different native window type, with no extra style bits.
		/// </summary>
		internal Label(WNT wnt): base(wnt, 0)
		{
		}
		
		public Label( ): base(WNT.WNT_LABEL, 0)
		{
		}

		public virtual ContentAlignment TextAlign
		{
			get
			{
				PAL_ERROR ar;
				ContentAlignment hvCur;
					
				ar = CTL.LabelGetStyle(m_hwn, out hvCur);
				MISC.HandleAr(ar);
				return hvCur;
			}
			set
			{
				PAL_ERROR ar = CTL.LabelSetStyle(m_hwn, value);
				MISC.HandleAr(ar);
			}
		}
	}
}
