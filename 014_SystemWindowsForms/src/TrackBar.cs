using System;
using System.Reflection;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;


namespace System.Windows.Forms {
	/// <summary>
	/// <para>Represents a track on which a slider (also known as a thumb) can be moved
	///    between the track's endpoints.</para>
	/// </summary>
	public class TrackBar : Control {

	    // **********************************************************************
	    //Events
	    //**********************************************************************
		/// <summary>
		/// <para>Occurs when the <see cref='P:System.Windows.Forms.TrackBar.Value'/> property value has changed, either by
		///    way of movement of the slider or by setting the value
		///    programmatically .</para>
		/// </summary>
		public event EventHandler ValueChanged;

	    // **********************************************************************
	    //Construction
	    //**********************************************************************

		/// <summary>
		/// <para>Overloaded constructor.</para>
		/// </summary>
		/// <returns>
		///    <para>Constructor.</para>
		/// </returns>
		public TrackBar() : base(WNT.WNT_TRACKBAR){
	    }

	 	/// <summary>
		/// Method to invoke the correspnding method in NT to
		/// get track bar info        
		/// </summary>

		private void _GetInfo(AGL_TRACKBARINFO_GRBIT grbit, out AGL_TRACKBARINFO tbinfo) {

			
			// The grbit tells the AGL which single field to fill; the rest keep their constructed
			// values.
			tbinfo = new AGL_TRACKBARINFO(grbit);
	        PAL_ERROR ar = CTL.TrackBarGetInfo(m_hwn, ref tbinfo);
			
			
			// PAL_BAD_THREADING means the call came from a thread other than the control's. The
			// same method is re-run on the control's thread by name, so renaming _GetInfo breaks
			// this path.
			if ((int)PAL_ERROR.PAL_BAD_THREADING == (int)ar  && CoercionInvokeRequired)
	        {
                           // oa[0] is the grbit argument, and oa[1] is the slot for the out
                           // parameter, read back after Invoke returns.
                           object[] oa = new object [2];
                           oa[0] = grbit;
	                   Invoke(new Microsoft.AGL.Common.MethodCallerHandler(MethodCaller.Call),
	                    new object[] {typeof(TrackBar), this, "_GetInfo", 
	                    BindingFlags.NonPublic | BindingFlags.Instance, oa});
	                    tbinfo = (AGL_TRACKBARINFO)oa[1];
	                    // Returning here skips HandleAr, because the marshalled call handles its
	                    // own error.
	                    return;
	        }
	        else 
			MISC.HandleAr (ar);
		
		}


	 	/// <summary>
		/// Method to invoke the correspnding method in NT to
		/// set track bar info        
		/// </summary>
		private void _SetInfo(ref AGL_TRACKBARINFO tbinfo) {
			PAL_ERROR ar;
			
	        ar = CTL.TrackBarSetInfo(m_hwn, ref tbinfo);
			
			// Same thread marshalling as _GetInfo. tbinfo is boxed into the argument array, so the
			// caller's ref copy is not updated from it.
			if ((int)PAL_ERROR.PAL_BAD_THREADING == (int) ar  && CoercionInvokeRequired)
	        {
		        Invoke(new Microsoft.AGL.Common.MethodCallerHandler(MethodCaller.Call),
		         new object[] {typeof(TrackBar), this, "_SetInfo", 
		         BindingFlags.NonPublic | BindingFlags.Instance, new object [] { tbinfo}});
				return;
			}

			MISC.HandleAr (ar);
		}




	    // **********************************************************************
	    //public Properties
	    //**********************************************************************
	    
		/// <summary>
		/// <para>Gets or sets a value representing a position in a <see cref='P:System.Windows.Forms.TrackBar.TrackBar'/>.</para>
		/// </summary>
		/// <value>
		/// <para>The integer representing the position of the tick mark on the track.</para>
		/// </value>
		public  int Value {
			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_VAL, out tbinfo);
		        return (int)(tbinfo.m_nVal);
			}
			set {
				
				AGL_TRACKBARINFO tbinfo ;
				// Only the flagged field is sent, so other settings on the control are left as
				// they are.
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_VAL);
		        tbinfo.m_nVal 		= value;
				_SetInfo(ref tbinfo);
			}
		}
	    
		/// <summary>
		/// <para>Gets or sets the minimum range of the <see cref='System.Windows.Forms.TrackBar'/>.</para>
		/// </summary>
		/// <value>
		/// <para>The lowest position that the slider can be moved to on the 
		///    track.</para>
		/// </value>
		public  int Minimum {
			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_MIN, out tbinfo);
		        return (int)(tbinfo.m_nMin);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_MIN);
		        tbinfo.m_nMin	= value;
				_SetInfo(ref tbinfo);
			}


		}
	    
		/// <summary>
		/// <para>Gets or sets the maximum range of the <see cref='System.Windows.Forms.TrackBar'/>.</para>
		/// </summary>
		/// <value>
		/// <para>The highest position that the slider can be moved to on the 
		///    track.</para>
		/// </value>
		public  int Maximum {

			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_MAX, out tbinfo);
		        return (int)(tbinfo.m_nMax);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_MAX);
		        tbinfo.m_nMax	= value;
				_SetInfo(ref tbinfo);
			}


		}
	    
		/// <summary>
		/// <para>Gets or sets a value to be added or subtracted to the 
		///    <see cref='P:System.Windows.Forms.TrackBar.Value'/> property when the slider is moved a large distance.</para>
		/// </summary>
		/// <value>
		/// <para>A numeric kValue.</para>
		/// </value>
		public  int LargeChange {

			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_LARGE, out tbinfo);
		        return (int)(tbinfo.m_nLarge);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_LARGE);			
		        tbinfo.m_nLarge	= value;
				_SetInfo(ref tbinfo);
			}


		}
	    
		/// <summary>
		/// <para>Gets or sets a value to be added or subtracted from the <see cref='P:System.Windows.Forms.TrackBar.Value'/> property when the slider is moved 
		///    a small distance.</para>
		/// </summary>
		public  int SmallChange {

			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_SMALL, out tbinfo);
		        return (int)(tbinfo.m_nSmall);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_SMALL);			
		        tbinfo.m_nSmall	= value;
				_SetInfo(ref tbinfo);
			}


		}
	    
		/// <summary>
		/// <para>Gets or sets a value representing the delta between tick marks.</para>
		/// </summary>
		/// <value>
		/// <para> The number of positions between tick marks.</para>
		/// </value>
		public  int TickFrequency {
			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_TICKFREQ, out tbinfo);
		        return (int)(tbinfo.m_nTickFreq);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_TICKFREQ);			
		        tbinfo.m_nTickFreq	= value;
				_SetInfo(ref tbinfo);
			}
		}
	    
		/// <summary>
		/// <para>Gets or sets a value that represents the orientation of the TrackBar.</para>
		/// </summary>
		/// <value>
		///    <para>One of the <see cref='System.Windows.Forms.Orientation'/> enumerator members.</para>
		/// </value>
		public  Orientation Orientation {
			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_ORIENTATION, out tbinfo);
		        // The stored int is cast without range checking.
		        return (Orientation)(tbinfo.m_nOrientation);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_ORIENTATION);			
		        tbinfo.m_nOrientation = (int)value;
		        _SetInfo(ref tbinfo);
			}

		}

		/// <summary>
		/// <para>Gets or sets a
		///    value that indicates the placement of the tick marks on the <see cref='System.Windows.Forms.TrackBar'/>.</para>
		/// </summary>
		/// <value>
		///    <para>One of the <see cref='System.Windows.Forms.TickStyle'/> enumeration values.</para>
		/// </value>
		public TickStyle TickStyle {                             
			get {
				AGL_TRACKBARINFO tbinfo;
				_GetInfo(AGL_TRACKBARINFO_GRBIT.BITF_TICKSTYLE, out tbinfo);
		        return (TickStyle)(tbinfo.m_nTickStyle);
			}
			set {
				AGL_TRACKBARINFO tbinfo ;
				tbinfo = new AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT.BITF_TICKSTYLE);
		        // The enum goes to the AGL as its raw int value.
		        tbinfo.m_nTickStyle = (int)value;
		        _SetInfo(ref tbinfo);
			}

		}

	    // **********************************************************************
	    // Generic event processing
	    
		// <summary>
		// <para>Raises the <see cref='System.Windows.Forms.TrackBar.ValueChanged'/> event.</para>
		// </summary>
		// <param name='e'>An <see cref='System.WindowsForms.EventArgs'/> that contains the
		//    event data.</param>
		protected virtual void OnValueChanged(EventArgs e) {
		    if ( ValueChanged != null) {
				ValueChanged(this, e);
		    }
		}


	    //
		// <summary>
		// all control event handling come in through here
		//  this is only called from _GenericWndProc (guaranteed to be alive)
		// </summary>
		// Callers:
		// 			this._GenericWndProc
		//
	 	//
	 	internal override PAL_ERROR WnProc(WM wm , int wParam , int lParam ) {

		 PAL_ERROR retVal = PAL_ERROR.PAL_NO_ERROR ;
		    // in C# we don't have to worry because you can't cast wm to a smaller integer
	    	switch((WM)wm) {
		        // The native value-change notification raises ValueChanged. Returning
		        // PAL_NO_ERROR_BUT_REENTER keeps the base Control processing below from running.
		        case WM.WM_TRACKBAR_NOTIFYVALUECHANGED:                       
		            // else virtual to be overriden by the other Control-derived classes
		            OnValueChanged(new EventArgs());
		            retVal = PAL_ERROR.PAL_NO_ERROR_BUT_REENTER;
		            break ;
		        default:
		            break ;
	        }
	       
	       
	        // Base processing of WM msg only if not yet processed
	        if (retVal == PAL_ERROR.PAL_NO_ERROR) {
	            // Reached only for messages not handled above.
	            retVal = base.WnProc(wm, wParam, lParam); // Control

	        }

	        return retVal;
		}

	} // class TrackBar

} // namespace
