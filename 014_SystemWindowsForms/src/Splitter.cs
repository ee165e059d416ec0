using System.Drawing;

namespace System.Windows.Forms
{
	//	Splitter

	/// <summary>
	///	A Win32 splitter.
	/// To create one, use the DLLs: COMCTL32.DLL and DLLCTL32/COREDLL.DLL.
	/// </summary>
	///
	/// <remarks>
	///	We derive from Control.
	/// </remarks>
	public class Splitter : Control
	{
		//	Constructors

		/// <summary>
		/// Create a Splitter control.
		/// </summary>
		public Splitter() : base(Microsoft.AGL.Forms.WNT.WNT_SPLITTER, 0u)
		{
		}


		//	Public

		/// <summary>
		/// Get and Set the AnchorStyle of the Splitter.
		/// </summary>
		/// <remarks>
		/// No matter what, we should always return AnchorStyles.None.
		/// Splitter is weird.  In Context, it cannot be set, even though it looks
		/// like it should work (getting and setting basically works).
		/// </remarks>
		public override AnchorStyles Anchor
		{
			get
			{
				// Anchor always reads None and the setter discards the value, so layout code never
				// sees an anchor on a splitter.
				return AnchorStyles.None;
			}
			set
			{
			}
		}


		/// <summary>
		/// Get or set the minimum number of pixels added to its width when split
		/// </summary>
		public int MinExtra
		{
			get
			{
				Microsoft.AGL.Common.PAL_ERROR palErr;
				// The zero is only a starting value; SplitterConfig writes the current value
				// through the ref argument on GET.
				int nMinExtra = 0;
				palErr = Microsoft.AGL.Forms.CTL.SplitterConfig(m_hwn,
					Microsoft.AGL.Forms.AGL_SPLCONFIG.GET_MINEXTRA, ref nMinExtra);
				Microsoft.AGL.Common.MISC.HandleAr(palErr);
				return nMinExtra;
			}
			set
			{
				Microsoft.AGL.Common.PAL_ERROR palErr;
				// value goes by ref because SplitterConfig uses one signature for both get and set
				// operations.
				palErr = Microsoft.AGL.Forms.CTL.SplitterConfig(m_hwn,
					Microsoft.AGL.Forms.AGL_SPLCONFIG.SET_MINEXTRA, ref value);
				Microsoft.AGL.Common.MISC.HandleAr(palErr);
			}
		}

		/// <summary>
		/// Get or set the minimum size of the splitter
		/// </summary>
		public int MinSize
		{
			get
			{
				Microsoft.AGL.Common.PAL_ERROR palErr;
				int nMinSize = 0;
				palErr = Microsoft.AGL.Forms.CTL.SplitterConfig(m_hwn,
					Microsoft.AGL.Forms.AGL_SPLCONFIG.GET_MINSIZE, ref nMinSize);
				Microsoft.AGL.Common.MISC.HandleAr(palErr);
				return
				nMinSize;
			}
			set
			{
				Microsoft.AGL.Common.PAL_ERROR palErr;
				palErr = Microsoft.AGL.Forms.CTL.SplitterConfig(m_hwn,
					Microsoft.AGL.Forms.AGL_SPLCONFIG.SET_MINSIZE, ref value);
				Microsoft.AGL.Common.MISC.HandleAr(palErr);
			}
		}


		//	Overrides

		/// <summary>
		/// Scales a control.
		/// </summary>
		/// <param name="factor">Dimensions to scale the control by.</param>
		/// <param name="specified">Which dimension(s) should be scaled since the left and top can't scale.</param>
		protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
		{
			float factorScale = 1.0F;

			// A splitter docked Left or Right is sized along its width, so only the horizontal
			// factor applies. Any other dock uses the vertical one. For example, docked Left with
			// factor (1.5, 2.0), the minimums are scaled by 1.5, not 2.0.
			if (Dock == DockStyle.Left || Dock == DockStyle.Right)
			{
				if ((specified & BoundsSpecified.Width) == BoundsSpecified.Width)
					factorScale = factor.Width;
			}
			else
			{
				if ((specified & BoundsSpecified.Height) == BoundsSpecified.Height)
					factorScale = factor.Height;
			}

			// When the relevant dimension is not in specified, factorScale stays 1.0 and the two
			// native get/set round trips are skipped.
			if (factorScale != 1.0F)
			{
				MinExtra = Microsoft.AGL.Forms.MISCDraw.ScaleInt(MinExtra, factorScale);
				MinSize = Microsoft.AGL.Forms.MISCDraw.ScaleInt(MinSize, factorScale);
			}

			base.ScaleControl(factor, specified);
		}
	}
}
