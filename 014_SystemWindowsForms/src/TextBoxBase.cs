/*
 * Base for text controls that wraps the native handle m_hwn. Most properties read or write one
 * field of AGL_TEXTINFO through _GetInfo or _SetInfo, where the BITF_ flag selects which field the
 * native call touches. ScrollToCaret calls the native side directly, and Undo calls it without any
 * thread retry. When a native call returns arWrongThread and CoercionInvokeRequired is true, the
 * call is re-dispatched through Invoke to MethodCaller.Call by method name, so the name strings
 * here must match the real method names. The selection is held natively as an inclusive first/last
 * character pair, and the start/length members convert with last = first + length - 1.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms.Design;

using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
    public abstract class TextBoxBase : Control
    {
        internal TextBoxBase(WNT wnt, uint dw)
            : base(wnt, dw)
        {
        }

        /*
         * m_hwn call wrappers
         */
        internal void _GetInfo(AGL_TEXTINFO_GRBIT grbit, out AGL_TEXTINFO tinfo)
        {
            // Builds a request carrying only grbit, then lets the native control fill in the
            // selected field.
            PAL_ERROR ar;

            tinfo = new AGL_TEXTINFO(grbit);

            ar = CTL.TextBoxGetInfo(m_hwn, ref tinfo);

            // Wrong-thread retry: objs[0] carries grbit and objs[1] is the slot for the out
            // parameter, which is read back below as the result.
            if (PAL_ERROR.arWrongThread == ar &&
                this.CoercionInvokeRequired)
            {
                object [] objs;

                objs = new object [2];
                
                objs[0] = grbit;

                Invoke(new MethodCallerHandler
                 (MethodCaller.Call),
                 new object []
                 {
                     typeof(TextBoxBase),
                     this,
                     "_GetInfo",
                     BindingFlags.NonPublic | BindingFlags.Instance,
                     objs            
                 });

                tinfo = (AGL_TEXTINFO)objs[1];
                // Returning here skips HandleAr for the wrong-thread code, because the marshalled
                // call handles its own result.
                return ;
            }
            
            // Every other result, success included, goes through MISC.HandleAr.
            MISC.HandleAr(ar);
        }

        internal void _SetInfo(ref AGL_TEXTINFO tinfo)
        {
            PAL_ERROR ar;
            ar = CTL.TextBoxSetInfo(m_hwn, ref tinfo);

            // Same retry as in _GetInfo. The struct is boxed into the argument array, so nothing
            // changed in it on the other thread flows back to the caller's ref.
            if (PAL_ERROR.arWrongThread == ar && 
                this.CoercionInvokeRequired) 
            {
                Invoke(new MethodCallerHandler(MethodCaller.Call),
                       new object[] 
                       {
                           typeof(TextBoxBase),
                           this, 
                           "_SetInfo", 
                           BindingFlags.NonPublic | BindingFlags.Instance, 
                           new object[]
                           {
                               tinfo
                           },                           
                       });
                return;
            }    
            
            MISC.HandleAr(ar);
         }

        internal void _GetSel(out int ichSelFirst, out int ichSelLast)
        {
            AGL_TEXTINFO tinfo;

            // Reads both selection ends in one native call, so the pair comes from a single
            // request.
            this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_SEL, out tinfo);
            ichSelFirst = tinfo.m_ichSelFirst;
            ichSelLast = tinfo.m_ichSelLast;
        }

        internal void _SetSel(int ichSelFirst, int ichSelLast)
        {
            AGL_TEXTINFO tinfo;

            // Only BITF_SEL is flagged, so the other settings are left alone.
            tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_SEL);
            tinfo.m_ichSelFirst = ichSelFirst;
            tinfo.m_ichSelLast = ichSelLast;

            _SetInfo(ref tinfo);
        }

        /*
         * Textbox properties
         */
        
        public bool AcceptsTab
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo (AGL_TEXTINFO_GRBIT.BITF_ACCEPTTAB, out tinfo);
                // MISC.FFromBool converts the native BOOL to bool; the setter uses BoolFromF for
                // the reverse.
                return MISC.FFromBool(tinfo.m_fAcceptTab);
 
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_ACCEPTTAB);

                tinfo.m_fAcceptTab = MISC.BoolFromF(value);
         
                this._SetInfo(ref tinfo);
            }
        }
        
        public virtual int MaxLength 
        {
            get 
            {            
                AGL_TEXTINFO tinfo;

                this._GetInfo (AGL_TEXTINFO_GRBIT.BITF_LIMIT, out tinfo);                
                // Passed through unchanged in both directions, with no range check here.
                return tinfo.m_cchLimit;
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_LIMIT);
                
                tinfo.m_cchLimit = value;
         
                this._SetInfo(ref tinfo);  
            }
        }    
       
        public bool Modified 
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_DIRTY, out tinfo);
 

                return (tinfo.m_fDirty == BOOL.True);                
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_DIRTY);

                // Setting false clears the native dirty flag; setting true marks the text changed.
                tinfo.m_fDirty = MISC.BoolFromF(value);

                this._SetInfo(ref tinfo);
            }
        }
        
        public virtual bool Multiline 
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_MULTILINE, out tinfo);

                return (tinfo.m_fMultiLine == BOOL.True);
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_MULTILINE);

                tinfo.m_fMultiLine = MISC.BoolFromF(value);

                this._SetInfo(ref tinfo);
            }
        }
     
        public bool ReadOnly 
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_READONLY, out tinfo);

                return (tinfo.m_fReadOnly == BOOL.True);
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_READONLY);

                tinfo.m_fReadOnly = MISC.BoolFromF(value);

                this._SetInfo(ref tinfo);
            }
        }
     
        public virtual string SelectedText 
        {
            get 
            {
                int ichSelFirst; 
                int ichSelLast;
                string str;
               
                this._GetSel(out ichSelFirst, out ichSelLast);
                
                // -1 at either end means no selection and gives an empty string. Otherwise the
                // ends are inclusive: first 2 and last 4 give 3 characters starting at index 2.
                if (-1 != ichSelFirst && 
                    -1 != ichSelLast)
                {                  
                    str = new String(this.Text.ToCharArray(), 
                                     ichSelFirst, 
                                     ichSelLast - ichSelFirst + 1);
                }
                else
                {
                    str = ""; 
                }

                return str;
            }

            set 
            {
                string str;
                // Replaces the selection by rebuilding the whole string. For example, "hello" with
                // selection 1..3 and value "ipp" becomes "hippo". The selection pair (start + len,
                // start + len - 1), here (4, 3), is empty and places the caret after the inserted
                // text.
                int selstart = this.SelectionStart;

                str = this.Text;

                str = str.Remove(selstart, SelectionLength);
                str = str.Insert(selstart, value);
                this.Text = str;

                /* must insert before setting selection */
                this._SetSel(selstart + value.Length , selstart + value.Length - 1);
            }
        }
     
        public virtual int SelectionLength 
        {
            get 
            {
                
                int ichSelFirst;
                int ichSelLast;
                
                this._GetSel (out ichSelFirst, out ichSelLast);

                // Inclusive ends give the count. For example, 2..4 gives 3, and an empty pair such
                // as (4, 3) gives 0.
                return (ichSelLast - ichSelFirst + 1);
            }

            set 
            {
                // Negative lengths are rejected. A length of 0 produces the empty pair (start,
                // start - 1).
                if (value < 0)
                    throw new ArgumentException ();

                int start;
                int stop;
                this._GetSel (out start, out stop);
                // Keeps the current start and discards the old end.
                this._SetSel (start, start + value - 1);

            }
        }    

        
        public int SelectionStart 
        {
            get 
            {
                
                int ichSelFirst;
                int ichSelLast;
                
                this._GetSel (out ichSelFirst, out ichSelLast);
                // Returned as reported natively, which can be -1, as the SelectedText check
                // allows.
                return ichSelFirst;
            }

            set 
            {
                if (value < 0)
                    throw new ArgumentException ();

                int first;
                int last;
                // Figure out the selection length
                this._GetSel (out first, out last);

                // Moves the selection while keeping its length. For example, 2..4 moved to 7
                // becomes 7..9.
                this._SetSel (value, value + (last - first));
            }
        }    
        /* 
         * Textbox properties 
         */
        public virtual int TextLength 
        {
            get 
            {
                // Reads the whole Text on each call rather than asking the native side for a
                // count.
                return this.Text.Length;
            }
        }  
     
        public bool WordWrap 
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_WORDWRAP, out tinfo);

                return (tinfo.m_fWordWrap == BOOL.True);
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_WORDWRAP);

                tinfo.m_fWordWrap = MISC.BoolFromF(value);

                this._SetInfo(ref tinfo);
            }
        }

        public BorderStyle BorderStyle
        {
            get 
            {

                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_BORDER, out tinfo);

                // m_nBorder already has the BorderStyle type, so no conversion is needed either
                // way.
                return tinfo.m_nBorder;
            }
            set
            {

                AGL_TEXTINFO tinfo;
                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_BORDER);

                tinfo.m_nBorder = value;

                this._SetInfo(ref tinfo);
            }
        }

        public bool HideSelection
        {
            get
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_HIDESEL, out tinfo);

                return (tinfo.m_fHideSel == BOOL.True);
            }
            set
            {
                AGL_TEXTINFO tinfo;
                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_HIDESEL);

                tinfo.m_fHideSel = MISC.BoolFromF(value);

                this._SetInfo(ref tinfo);
            }
        }

        public bool CanUndo
        {
            get
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_CANUNDO, out tinfo);

                // Read-only; the native control decides whether an undo is available.
                return (tinfo.m_fCanUndo == BOOL.True);
            }
        }

        public void Select(int start, int length)
        {
            // Converts start/length to inclusive ends; length 0 yields (start, start - 1).
            if (start < 0 || length < 0)
                throw new ArgumentException ();
            
            this._SetSel(start, start + length - 1);
        }

        public void SelectAll()
        {
            // Selects 0..TextLength - 1. Empty text gives (0, -1).
            Select(0, TextLength);
        }

        public void ScrollToCaret()
        {
            PAL_ERROR ar;

            ar = CTL.TextBoxScrollToCaret(m_hwn);
            // Same wrong-thread retry, using public binding flags and null arguments, since the
            // method is public and takes none.
            if (PAL_ERROR.arWrongThread == ar
                && this.CoercionInvokeRequired)
            {
                Invoke(new MethodCallerHandler(MethodCaller.Call),
                       new object[] 
                       {
                           typeof(TextBoxBase),
                           this, 
                           "ScrollToCaret", 
                           BindingFlags.Public | 
                           BindingFlags.Instance, 
                           null,                           
                       });                
                return;
            }
            MISC.HandleAr(ar);    
        }

        public void Undo()
        {
            PAL_ERROR ar;

            // No wrong-thread retry here; every result, including arWrongThread, goes straight to
            // HandleAr.
            ar = CTL.TextBoxUndo(m_hwn);
            MISC.HandleAr(ar);

        }
    }
}
