//******************************************************************************
//
// File:        ToolBarButtonClickEventArgs.cs
//
// Description: Implementation of the ToolBarButtonClickEventArgs class
//
//******************************************************************************

using System;


namespace System.Windows.Forms {
	/// <summary>
	/// Button is settable and not null-checked, so handlers may see a replaced or null button.
	/// </summary>
	public class ToolBarButtonClickEventArgs : EventArgs {
	    internal ToolBarButton m_tbrb; 
			///<summary>
			///Overloaded constructor.
			///	Constructor 
			///</summary>
	    public  ToolBarButtonClickEventArgs (ToolBarButton button ) {
	        m_tbrb = button ;
	    }

			///<summary>
			/// Gets or sets the button that was clicked.
			///</summary>
		public ToolBarButton Button {
			get {
			    return m_tbrb;
			}
			set {
			    m_tbrb = value ;
			}
		}

	} // class
} //namespace
