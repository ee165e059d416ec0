//******************************************************************************
//
// File:        ToolBarButton.cs
//
// Description: Implementation of the ToolBarButton class
//
//******************************************************************************

using System;
using System.Threading;
using System.ComponentModel;

using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {

	/// <summary>
	/// State is cached in fields so a button can be configured before it joins a toolbar. While
	/// m_tbrParent is null, setters only update the fields and getters return the cached values.
	/// </summary>
	public class ToolBarButton : Component {
	    							
						    ///<summary>
						    /// User defined data associated with the ToolBarButton object.
						    ///</summary>
						    internal object m_objTag;
						    private string m_strToolTipText;
							// multi bit fields
		    private AGL_TOOLBARBUTTONSTYLE m_tbrbs;
		    
		    
		    ///<summary>
		    /// true - if ToolBarButton is visible; Accessed through the public
		    /// Visible property
		    ///</summary>
		    private bool m_fVisible ;
		    
		    
		    ///<summary>
		    /// true - if ToolBarButton is enabled; Accessed through the public
		    /// Enabled property
		    ///</summary>
		    private bool m_fEnable;
		    
		    ///<summary>
		    /// true - if ToolBarButton is pushed; Accessed through the public
		    /// Pushed property
		    ///</summary>
		    private bool m_fPush;
		    
		    ///<summary>
		    /// index of the image to be displayed for this button; -2 - NoImage;
		    ///		Accessed through the public
		    /// ImageIndex property
		    ///</summary>
		    private int m_ibmp;

		    ///<summary>
		    /// handle to hmenu of an owned context menu, null if none owned
		    ///</summary>
		    private System.IntPtr m_hmnu ;

		    ///<summary>
		    /// AGL toolbar owning this button.
		    ///</summary>
		    internal ToolBar m_tbrParent ;
		    
		    //******************************************************************************
		    // Method:	ToolBarButton
		    //
		    // Description: default constructor
		    //
		    //******************************************************************************
		    public ToolBarButton () {
				m_tbrbs 	= AGL_TOOLBARBUTTONSTYLE.PUSHBUTTON ;
				m_fVisible 	= true ;
				m_fEnable 	= true ;
				m_fPush = false ;
				m_ibmp = -2 ;
				m_hmnu = IntPtr.Zero; ;
				m_thread = Thread.CurrentThread;
		    }
		    
				///<summary>
				/// Thread object on which this object was created - for misuse check
				///</summary>
				internal System.Threading.Thread m_thread ;

				///<summary>
				/// ContextMenu owned by this control
				///</summary>
				internal ContextMenu m_mnucOwned ;


				///<summary>
				/// Internal method to create the AGL button and update the flags
				///</summary>
		    internal void _InitButton ()
		    {
						// Pushes all cached state to the AGL once the button has a parent.
						// BITF_COMMON is the base set, and style-specific bits are added below.
						AGL_TOOLBARBUTTONINFO_GRBIT grbit = AGL_TOOLBARBUTTONINFO_GRBIT.BITF_COMMON ;
						if ( m_mnucOwned != null ) {
							// The menu tree is built only when no parent or earlier button has
							// built it. The ref count lets several buttons share one menu and
							// destroy it only on the last release.
							if ( !m_mnucOwned.m_fParented && m_mnucOwned.m_cContextMenuRefs <= 0) {
								// in case no prior wm showCM()
								m_mnucOwned.m_cContextMenuRefs = 0 ;
								m_mnucOwned._CreateContextMenuTree ( System.IntPtr.Zero) ;
							}
							// Read the handle after creation, because _CreateContextMenuTree is
							// what fills m_hmnu.
							m_hmnu = m_mnucOwned.m_hmnu ;
							m_mnucOwned.m_cContextMenuRefs ++ ;
						}
						// The drop-down bit is sent only when the style is DROPDOWN and a menu is
						// actually attached.
						if ( m_tbrbs == AGL_TOOLBARBUTTONSTYLE.DROPDOWN && m_mnucOwned != null) {
							grbit |= AGL_TOOLBARBUTTONINFO_GRBIT.BITF_DROPDOWNMENU ;
						}
						if ( m_tbrbs == AGL_TOOLBARBUTTONSTYLE.TOGGLEBUTTON) {
							grbit |= AGL_TOOLBARBUTTONINFO_GRBIT.BITF_PUSH ;
						}
						_SetInfo ( grbit );
						// Tooltip text is not part of the button info structure, so it goes in a
						// separate call. A null tooltip is skipped here.
						if ( m_strToolTipText != null ) {
							_SetToolTip ( m_strToolTipText );
						}
			}
				
    		///<summary>
			/// Internal method to detach a ToolBarButton from a toolbar. Called by ToolBar.Dispose.
			///</summary>
			internal void _DetachButton ()
		    {
		       	// The count is decremented only while parented, matching the DropDownMenu setter,
		       	// which increments only while parented.
		       	if ( m_mnucOwned != null && m_tbrParent != null ) {
		    			m_mnucOwned.m_cContextMenuRefs -- ;
		    			if ( m_mnucOwned.m_cContextMenuRefs <= 0 ) {
		    				m_mnucOwned._DestroyMenuTree();
		    			}
		    	}
		    	// After detaching, setters only touch the cached fields.
		    	m_tbrParent = null ;
			}
		
			///<summary>
			/// Internal convenient method to Get button info from the AGL
			///</summary>
        	internal AGL_TOOLBARBUTTONINFO _GetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT tbrbinfogrbit) {
					PAL_ERROR ar ;
					// Starts from the cached values, so without a parent the caller gets those
					// unchanged.
					AGL_TOOLBARBUTTONINFO tbrbinfo = _Info ( tbrbinfogrbit ) ;
			        if ( m_tbrParent != null ) {
			            // The AGL addresses the button by its position in the parent's collection,
			            // so the button must still be in m_tbrbcol.
			            ar = CTL.ToolBarGetButtonInfo ( m_tbrParent.m_hwn, 
			            			        			m_tbrParent.m_tbrbcol.IndexOf ( this ),
			            			        			ref tbrbinfo ) ;
			            MISC.HandleAr ( ar ) ;
			        }
					return tbrbinfo;
        	}

			///<summary>
			/// Internal convenient method to Set button info in the AGL
			///</summary>
        	internal void _SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT tbrbinfogrbit) {
					PAL_ERROR ar = PAL_ERROR.PAL_NO_ERROR ;
			        if ( m_tbrParent != null ) {
						AGL_TOOLBARBUTTONINFO tbrbinfo = _Info ( tbrbinfogrbit ) ;
			            ar = CTL.ToolBarSetButtonInfo ( m_tbrParent.m_hwn, 
			            			        			m_tbrParent.m_tbrbcol.IndexOf ( this ),
			            			        			ref tbrbinfo ) ;
			            MISC.HandleAr ( ar ) ;
			        }

        	}

			///<summary>
			/// returns the structure with the flags set
			///</summary>
			private AGL_TOOLBARBUTTONINFO _Info (AGL_TOOLBARBUTTONINFO_GRBIT tbrbinfogrbit) {
				// Every field is filled; the grbit decides which of them the AGL actually reads or
				// writes.
				return new AGL_TOOLBARBUTTONINFO ( tbrbinfogrbit ){
				m_tbrbs = m_tbrbs,
				m_fVisible = MISC.BoolFromF ( m_fVisible ),
				m_fEnable = MISC.BoolFromF ( m_fEnable ),
				m_fPush = MISC.BoolFromF ( m_fPush ),
				m_ibmp = m_ibmp,
				m_hmnu = m_hmnu
				} ;
			}  
 
			///<summary>
			/// Internal method to Create a toolbar tooltip
			///</summary>

			internal void _SetToolTip ( string strToolTipText ) {
		        if ( m_tbrParent != null ) {
		            PAL_ERROR ar  = CTL.ToolBarSetButtonToolTip ( 	m_tbrParent.m_hwn,
		            												m_tbrParent.m_tbrbcol.IndexOf ( this),
		            												strToolTipText, 
		            												strToolTipText == null ? 0: strToolTipText.Length ) ;
		            MISC.HandleAr ( ar ) ;
		        }
			} 

			///<summary>
			/// Menu displayed when the drop-down button is pressed.
			///</summary>
		    public Menu DropDownMenu {
				get {
					    return m_mnucOwned;
				}
		
				set {
					// A Menu that is not a ContextMenu throws InvalidCastException here.
					ContextMenu mnuc = (ContextMenu)value ;
					ContextMenu mnucOld = m_mnucOwned ;
					if ( mnuc != null ) {
						if ( m_tbrParent != null ) {
							if ( !mnuc.m_fParented && mnuc.m_cContextMenuRefs <= 0) {
								// in case no prior wm showCM()
								mnuc.m_cContextMenuRefs = 0 ;
								mnuc._CreateContextMenuTree ( System.IntPtr.Zero) ;
							}
					    	mnuc.m_cContextMenuRefs ++ ;
						}
						m_hmnu = mnuc.m_hmnu ;
					}
					else {
						m_hmnu = System.IntPtr.Zero ; 
					}
					// The new handle reaches the toolbar before the old menu is released, so the
					// toolbar is not left on a destroyed menu tree.
					_SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_DROPDOWNMENU);
							
				    	m_mnucOwned = mnuc ;

					// Reassigning the same menu increments then decrements its count, a net change
					// of zero, so it is not destroyed.
					if( mnucOld != null ) {
						if ( m_tbrParent != null ) {
					    	mnucOld.m_cContextMenuRefs -- ;
					    	if ( mnucOld.m_cContextMenuRefs <= 0 ) {
					    		mnucOld._DestroyMenuTree();
					    	}
					    }
					}
				    
			
				}
		
			}

			///<summary>
			/// The index value of an item in the ImageList that is associated with the button.
			///</summary>
			public int ImageIndex {
				
				get {
			    	// While parented, the value comes from the AGL rather than from m_ibmp.
			    	return _GetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_IMAGEINDEX). m_ibmp ;
				}
				set {
			    	m_ibmp = value ;
			    	_SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_IMAGEINDEX);
				}
			}
		


			///<summary>
			/// Value indicating whether the button is visible.
			///</summary>
			public bool Visible {
				
				get {
			    	return MISC.FFromBool ( _GetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_VISIBLE).m_fVisible) ;
				}
				set {
			    	m_fVisible = value ;
			    	_SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_VISIBLE);
				}
			}

			///<summary>
			/// Value indicating whether the button is enabled.
			///</summary>
			public bool Enabled {
				
				get {
			    	return MISC.FFromBool ( _GetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_ENABLE). m_fEnable) ;
				}
				set {
			    	m_fEnable = value ;
			    	_SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_ENABLE);
				}
			}

			///<summary>
			/// Value indicating whether the button is pushed.
			///</summary>
			public bool Pushed {
				get {
			    	return MISC.FFromBool ( _GetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_PUSH). m_fPush) ;
				}
				set {
			    	m_fPush = value ;
			    	_SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_PUSH);
				}
			}
            
			///<summary>
			/// The style for the button.
			///</summary>
			public ToolBarButtonStyle Style {
				get {
				    // Only the low three bits hold the style; for example 0x9 reads back as 0x1.
				    return (ToolBarButtonStyle) ( m_tbrbs & (AGL_TOOLBARBUTTONSTYLE)0x7);
				}
				set {
				    m_tbrbs =  ( (AGL_TOOLBARBUTTONSTYLE)  ((int)value & (int)0x7) );
					_SetInfo ( AGL_TOOLBARBUTTONINFO_GRBIT.BITF_STYLE);
				}
			}
			///<summary>
			/// User defined data associated with the ToolBarButton object.
			///</summary>
			public object Tag {
				get {
			    	return m_objTag ;
				}
				set {
			    	m_objTag = value ;
				}
			}
			

			///<summary>
			/// Accesses the tool tip text associated with this button.
			///</summary>
			public string ToolTipText {
				get {
				    // A null tooltip is reported as an empty string.
				    return m_strToolTipText == null ? "" : m_strToolTipText ;
				}
				set {
				   	m_strToolTipText = value;
				   	_SetToolTip ( value ) ;
				}
			}

		}
			

} //namespace
