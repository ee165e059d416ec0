using System.Windows.Forms;

namespace System.Windows.Forms
{
	//	UserControl

	/// <summary>
	/// UserControl tries to replicate the DEFAULT norcwin's implementation,
	/// though it does not work exactly like norcwin your pallete tool is
	/// the proof of that.
	/// </summary>
	[ System.ComponentModel.DesignerCategory("UserControl") ]
	public class UserControl : ContainerControl
    {
		// Style index of the border style
		private const uint k_uStyleBorderStyle = 15;

		/// <summary>
		/// Cached so the getter needs no native call. It stays in step with the window only through
		/// the setter below.
		/// </summary>
		private BorderStyle m_brdrsty;

		//	Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public UserControl() : base(Microsoft.AGL.Forms.WNT.WNT_USERCONTROL)
		{
            m_brdrsty = BorderStyle.None;
		}


		//	Public

        /// <summary>
        /// get/set the borderstyle for this user control.
        /// Pretty lame but works for now.
        /// </summary>
        public BorderStyle BorderStyle {
            get {
                return m_brdrsty;
            }
            set {
                // The native style is touched only on a change. m_brdrsty is written after
                // SetStyle and HandleAr, so the cache changes only when those return normally.
                if (value != m_brdrsty) {
                    Microsoft.AGL.Common.PAL_ERROR palErr =
                        Microsoft.AGL.Forms.WL.SetStyle(m_hwn,
                            k_uStyleBorderStyle, (uint)value);
                    Microsoft.AGL.Common.MISC.HandleAr(palErr);

                    m_brdrsty = value;
                }
            }
        }

	}
}
