/*
 * Exposes text-box settings as properties: return-key acceptance, password masking, scroll bars
 * and alignment. Each property makes one trip through the inherited _GetInfo or _SetInfo, using an
 * AGL_TEXTINFO tagged with a single BITF_ flag so that only that field is read or written.
 * PasswordChar also keeps its mask character locally in m_chPassword, because the native info
 * holds only an on/off flag for masking.
 */
using System.ComponentModel.Design;
using System.Security.Principal;
using System.Windows.Forms.Design;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
    public class TextBox : TextBoxBase
    {
        public TextBox()
            : base(WNT.WNT_TEXTBOX, 1032u)
        {
            // Default mask character, so the getter returns '*' if masking is on but PasswordChar
            // was never set.
            m_chPassword = '*';
        }

        public bool AcceptsReturn 
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_ACCEPTRETURN, out tinfo);

                return tinfo.m_fAcceptReturn == BOOL.True;
            }
            
            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_ACCEPTRETURN);

                tinfo.m_fAcceptReturn = (BOOL)(value?BOOL.True:BOOL.False);

                this._SetInfo(ref tinfo);
            }
        }
        
        internal char m_chPassword;

        public char PasswordChar 
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_PASSWORD, out tinfo);

                // When masking is off this returns '\0', even though m_chPassword still holds the
                // last character.
                return tinfo.m_fPassword == BOOL.True ? m_chPassword : '\0';
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_PASSWORD);

                // '\0' turns masking off and any other character turns it on; only the flag goes
                // to the native side.
                tinfo.m_fPassword = value==0 ? BOOL.False : BOOL.True;

                this._SetInfo(ref tinfo);

                // The character itself lives only here and is stored after the native call.
                m_chPassword = value;
            }
        }
     
        public ScrollBars ScrollBars
        {
            get 
            {
                AGL_TEXTINFO tinfo;

                this._GetInfo (AGL_TEXTINFO_GRBIT.BITF_SCROLL, out tinfo);

                ScrollBars ans = ScrollBars.None;
                // Translates native scroll bits into ScrollBars flags; both bits set yield
                // Horizontal | Vertical.
                if ((tinfo.m_grbitScroll & AGL_TEXTSCROLL.HORIZONTAL) != 0)
                    ans |= ScrollBars.Horizontal;
                if ((tinfo.m_grbitScroll & AGL_TEXTSCROLL.VERTICAL) != 0)
                    ans |= ScrollBars.Vertical;
                return ans;
            }
            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_SCROLL);

                // ScrollBars.None sets neither bit.
                if ((value & ScrollBars.Horizontal) != 0)                
                    tinfo.m_grbitScroll |= AGL_TEXTSCROLL.HORIZONTAL;
                if ((value & ScrollBars.Vertical) != 0)                
                    tinfo.m_grbitScroll |= AGL_TEXTSCROLL.VERTICAL;

                this._SetInfo(ref tinfo);
            }
        }
    
        public HorizontalAlignment TextAlign
        {
            get 
            {
                AGL_TEXTINFO tinfo;


                this._GetInfo(AGL_TEXTINFO_GRBIT.BITF_ALIGN, out tinfo);

                // A direct numeric cast between AGL_TEXTALIGN and HorizontalAlignment, with no
                // mapping table; the setter casts the other way.
                return (HorizontalAlignment)(tinfo.m_mdAlign); 
            }

            set 
            {
                AGL_TEXTINFO tinfo;

                tinfo = new AGL_TEXTINFO(AGL_TEXTINFO_GRBIT.BITF_ALIGN);

                tinfo.m_mdAlign = (AGL_TEXTALIGN)value;

                this._SetInfo(ref tinfo);
            }
        }

    }
}
