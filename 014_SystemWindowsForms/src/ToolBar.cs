/*
 * Wraps a native toolbar and keeps a managed list of ToolBarButton objects in step with it by
 * index. Each insert or delete runs against both the ArrayList and the native handle. A failed
 * insert is taken back out of the list, and a failed delete leaves the list unchanged, so list
 * positions keep matching native button positions. Native notifications reach WnProc carrying a
 * button index, which _ToolBarButtonFromItbrb maps back to a button for ButtonClick or for that
 * button's owned menu. ImageList is stored only after the native side accepts it.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
    public class ToolBar : Control
    {
        public class ToolBarButtonCollection : IList
        {
            internal ToolBar  m_tbrOwner;     // ToolBar that owns us
            internal ArrayList    m_rltbrb;       // a list of all the 
                                                // ToolBarButtons


            internal ToolBarButtonCollection(ToolBar owner)
            {       
                this.m_tbrOwner = owner;         
                this.m_rltbrb = new ArrayList ();
            }

            /// <summary>
            /// Buttons cannot be replaced in place; the setter throws, so changes go through Insert
            /// and Remove.
            /// </summary>
            public virtual ToolBarButton this [int index]
            {
                /* IList methods */
                get { 
                    return (ToolBarButton)m_rltbrb[index];
                }

                set { throw new NotSupportedException (); }
            }
            
            object IList.this [int index] 
            {

                get { return this[index]; }

                set { throw new NotSupportedException (); }
            }


            public int Count
            {
                get { return m_rltbrb.Count; }
            }       

            public int Add(ToolBarButton toolBarButton)
            {
                // Appends at the end and returns the new last position. With 3 buttons already
                // present it inserts at 3 and returns 3.
                this.Insert (m_rltbrb.Count, toolBarButton);
                return m_rltbrb.Count - 1;
            }
       
            int IList.Add(object value)
            {
                return this.Add ((ToolBarButton) value);
            }
            
            public void Clear() 
            {
                // Count is captured first, then index 0 is removed repeatedly, so every button
                // goes through the native delete and is detached.
                int count = m_rltbrb.Count;
    
                for (int i = 0; i < count; i++)
                    RemoveAt (0);
            }
        
            public bool Contains(ToolBarButton toolBarButton) 
            {
                return m_rltbrb.Contains (toolBarButton);
            }
                
            bool IList.Contains(object value) 
            {
                return this.Contains ((ToolBarButton) value);
            }
            
            public int IndexOf(ToolBarButton toolBarButton)
            {
                return m_rltbrb.IndexOf (toolBarButton);
            }
            
            int IList.IndexOf(object value)
            {
                return this.IndexOf ((ToolBarButton) value);
            }
            
            public void Insert(int index, ToolBarButton value)
            {
                // A button must be non-null, belong to the calling thread (m_thread) and not
                // already have a parent, so it sits on at most one toolbar.
                if (value == null || value.m_thread != Thread.CurrentThread
                    || value.m_tbrParent != null)
                    throw new ArgumentException();

                // The list is updated before the native call; a negative result removes it again
                // so indexes stay aligned.
                m_rltbrb.Insert (index, value);
                
                PAL_ERROR ar = CTL.ToolBarInsertButton(m_tbrOwner.m_hwn,
                                                       index);                       

                if (PAL_ERROR.Ok > ar) {
                    m_rltbrb.RemoveAt (index);
                }
                else {
                    // The parent is set only on success, and before _InitButton runs.
                    value.m_tbrParent = this.m_tbrOwner;
                    value._InitButton ();
                }
                
                // Called on both paths, so failures are still reported after the rollback.
                MISC.HandleAr (ar);
            }

            void IList.Insert(int index, object value)
            {
                this.Insert (index, (ToolBarButton)value);
            }
            
            public void Remove(ToolBarButton toolBarButton)
            {
                // A button not in the collection is ignored.
                int index = m_rltbrb.IndexOf (toolBarButton);
                if (index != -1)
                    RemoveAt (index);
            }
            
            void IList.Remove(object value) 
            {
                this.Remove ((ToolBarButton) value);
            }
            
            public void RemoveAt(int index) 
            {
                PAL_ERROR ar;
                // Fetched first; an out-of-range index throws from the ArrayList before any native
                // call.
                ToolBarButton tbrbButton = this [index];

                ar = CTL.ToolBarDeleteButton(m_tbrOwner.m_hwn, index);

                // Only a successful native delete detaches the button and drops it from the list.
                if (PAL_ERROR.Ok <= ar) {
                    tbrbButton._DetachButton ();
                    m_rltbrb.RemoveAt (index);
                }

                MISC.HandleAr (ar);
            }
                
            /* Other Interface implementations */
            void ICollection.CopyTo(Array array, int index)
            {
                 m_rltbrb.CopyTo (array, index);
            }

            public IEnumerator GetEnumerator() 
            {
                return m_rltbrb.GetEnumerator();
            }


            public bool IsReadOnly 
            {
                get {
                    return false;
                }
            }
                
            /// <summary>
            /// The collection itself serves as the lock object; access is not synchronized.
            /// </summary>
            object ICollection.SyncRoot 
            {
               get {
                    return this;
                    }

            }

            bool ICollection.IsSynchronized 
            {
            

                get {
                    return false;          // no, access is not synchronized (thread-safe)
                }
            }            
                
                
            bool IList.IsFixedSize 
            {

                get {
                    return false;        // no, the array is not fixed size
                }
            }            
        }
            
        /// <summary>
        /// The button collection and the current image list, which is null until one is accepted.
        /// </summary>
        internal ToolBarButtonCollection m_tbrbcol;
        internal ImageList m_iml;

        public ToolBar()
            : base(WNT.WNT_TOOLBAR)
        {
            m_tbrbcol = new ToolBarButtonCollection(this);
        }

        /// <include file='doc\ToolBar.uex' path='docs/doc[@for="ToolBar.ButtonClick"]/*' />
        public event ToolBarButtonClickEventHandler ButtonClick;
        
        


        internal ToolBarButton _ToolBarButtonFromItbrb(int itbrb)
        {            
            ToolBarButton tbrb = null;
            
            // Bounds-checked, so a native index with no matching button gives null instead of
            // throwing.
            if (itbrb >= 0 && itbrb < m_tbrbcol.Count)
                tbrb = m_tbrbcol [itbrb];
            
            return tbrb;
        }


        internal void _FreeButtons ()
        {
            // Detaches every button and clears the list without native delete calls, unlike
            // RemoveAt.
            for (int i = 0; i < m_tbrbcol.m_rltbrb.Count; i++) {
                
                ((ToolBarButton)m_tbrbcol.m_rltbrb [i])._DetachButton ();
            }
            
            m_tbrbcol.m_rltbrb.Clear(); 
        }
    
        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
        {
            PAL_ERROR arNoProc;

            arNoProc = PAL_ERROR.arNoProc;
            switch (wm)
            {
                // The button index arrives in wParam; the click is handled only if it maps to a
                // button.
                case WM.WM_BUTTON_NOTIFYCLICKED:
                    ToolBarButtonClickEventArgs tbrbceaClicked;
                    tbrbceaClicked = new ToolBarButtonClickEventArgs
                        (this._ToolBarButtonFromItbrb(wParam));

                    if (null != tbrbceaClicked.Button)
                    {
                        OnButtonClick(tbrbceaClicked);
                        
                        arNoProc = PAL_ERROR.arProcessed;
                    }
                    break;
    
                case WM.WM_MENU_NOTIFYCLICKED:
                    ToolBarButtonClickEventArgs tbrbceaMenuClicked;
                    // Here the index comes in lParam, and the button's owned menu decides the
                    // result. If that result is arNoProc, the message still falls through to the
                    // base.
                    tbrbceaMenuClicked = new ToolBarButtonClickEventArgs
                        (this._ToolBarButtonFromItbrb(lParam));

                    if (null != tbrbceaMenuClicked.Button &&
                        null != tbrbceaMenuClicked.Button.m_mnucOwned)
                    {
                        arNoProc = tbrbceaMenuClicked.Button.m_mnucOwned.ProcessMnuProc (this, wm, wParam, 2);
                    }
                    break;
            }

            // Anything not handled above, including clicks on unknown indexes, goes to
            // Control.WnProc.
            if (arNoProc == PAL_ERROR.arNoProc)
                arNoProc = base.WnProc(wm, wParam, lParam);

            return arNoProc;
        }

        /*
         * Public events on ToolBar
         */
        protected virtual void OnButtonClick(ToolBarButtonClickEventArgs e)
        {
            // Subclasses can override this to act on a click before or instead of the ButtonClick
            // handlers.
            if (ButtonClick != null)
                ButtonClick(this,e);
        }
        /*
         * Public properties on ToolBar
         */
        public ToolBarButtonCollection Buttons
        {   
            get  {
                return m_tbrbcol;
            }
        }
    
        public ImageList ImageList
        {
            get  {
                return m_iml;
            }
            set  {
                PAL_ERROR ar;

                // A null list is sent as IntPtr.Zero, which clears the native image list.
                ar = CTL.ToolBarSetImageList(m_hwn, value == null ? IntPtr.Zero : value.m_himl);

                // Stored only when the native call succeeds, so the getter reflects the last
                // accepted list.
                if (PAL_ERROR.Ok <= ar)
                    m_iml = value;

                MISC.HandleAr(ar);

            }

        }
    }
}
