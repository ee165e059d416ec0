using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;

using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using PAL_ERROR = Microsoft.AGL.Common.PAL_ERROR;

namespace System.Windows.Forms{
	/// <include file='doc\Timer.uex' path='docs/doc[@for="Timer"]/*' />
    /// <devdoc>
    ///     Something that generates ticks at a specified interval
    /// </devdoc>
    public class Timer : System.ComponentModel.Component {
       
        /// <summary>
        /// Valid only while enabled: a native timer is created on each enable and destroyed on each
        /// disable.
        /// </summary>
        internal uint    m_timid;

        internal int     m_msec;

        internal bool    m_fEnabled;

        /// <include file='doc\Timer.uex' path='docs/doc[@for="Timer.Tick"]/*' />
        /// <devdoc>
        /// <para>Occurs when the specified timer interval has elapsed and the timer is
        ///    enabled.</para>
        /// </devdoc>
        public event EventHandler Tick;

        /// <summary>
        /// The tick ignores wParam and lParam and always reports the message as processed.
        /// </summary>
        internal PAL_ERROR _WnProc(WM wm, int wParam, int lParam){
            if (Tick != null) Tick(this, new EventArgs());

            return PAL_ERROR.arProcessed;
        }

        private void _CreateTim(){
            ApplicationThreadContext context = ApplicationThreadContext.Context;

            PAL_ERROR ar;
            // Under compatibility version 1 the handle is weak, so the native timer does not keep
            // this object alive. Otherwise a normal handle keeps it reachable while the timer
            // exists.
            GCHandle gch = GCHandle.Alloc(this,
                    AppDomain.CompatVersion.Major == 1
                            ? GCHandleType.Weak
                            : GCHandleType.Normal);

            ar = TML.Create(gch, out m_timid);
            MISC.HandleAr(ar);
        }

        /// <include file='doc\Timer.uex' path='docs/doc[@for="Timer.Timer"]/*' />
        ///<devdoc>
        ///Constructor of the Timer object
        ///</devdoc>
        public Timer(){

            // In milliseconds.
            m_msec = 100; // Note that the default interval is .1 seconds.

        }

		/// <include file='doc\Timer.uex' path='docs/doc[@for="Timer.Interval"]/*' />
        /// <devdoc>
        /// <para>Gets or sets the timer interval.</para>
        /// </devdoc>
        public int Interval{
            get{
                return m_msec;
            }
            set{
                m_msec = value;

                // While stopped, only the field changes; the native timer picks up the value at
                // the next enable.
                if (m_fEnabled){
                    TML.SetEnabled(m_timid, m_msec, MISC.BoolFromF(m_fEnabled));
                }
                
            }
        }
    
        /// <include file='doc\Timer.uex' path='docs/doc[@for="Timer.Enabled"]/*' />
        /// <devdoc>
        /// <para>Gets or sets a value indicating whether the timer is running.</para>
        /// </devdoc>
        public virtual bool Enabled {
            get {
                return m_fEnabled;
            }
            set {
                // Setting the same value again does nothing, so enabling twice never creates a
                // second native timer.
                if (value != m_fEnabled){
                    m_fEnabled = value;

                    if (value) {
                        // While running, finalization of the component disposes it, and that stops
                        // the native timer. Stopping drops that need.
                        GC.ReRegisterForFinalize(this);

                        _CreateTim();
                        TML.SetEnabled(m_timid, m_msec, MISC.BoolFromF(m_fEnabled));
                    }
                    else {
                        GC.SuppressFinalize(this);
                        TML.Destroy(m_timid);
                    }
                }
            }
    
        }

		/// <include file='doc\Timer.uex' path='docs/doc[@for="Timer.Dispose"]/*' />
        /// <devdoc>
        /// <para>Releases the resources used by the <see cref='System.Windows.Forms.Timer'/>.</para>
        /// </devdoc>
		protected override void Dispose(bool disposing) {
			// Stops and destroys any native timer before base disposal; this does nothing if the
			// timer is already stopped.
			Enabled = false;
			base.Dispose(disposing);
		}

	}

}
