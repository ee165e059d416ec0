//+-------------------------------------------------------------------------
//
//  File:       ApplicationThreadContext.cs
//
//  Contents:   Internal Helper class to run the message handler on AGL callback thread.
//
//  Classes:    ApplicationThreadContext Helper class to run the message handler on AGL callback thread.
//
//--------------------------------------------------------------------------

namespace System.Windows.Forms
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using Microsoft.AGL.Common;
    using Microsoft.AGL.Forms;

    /// <devdoc>
    ///     Maintains state information for each thread running an application.
    /// </devdoc>
    internal class ApplicationThreadContext
    {
        /// <summary>
        /// One slot is shared by all threads, but each thread sees only its own value, so every
        /// thread gets its own context.
        /// </summary>
        private static LocalDataStoreSlot contextSlot = Thread.AllocateDataSlot();

        internal int m_cSuspendValidation = 0;

        internal event EventHandler m_evtHibernate;
        internal event Microsoft.AGL.Forms.WnProc m_wnproc;

        // Prevent creation
        //
        private ApplicationThreadContext()
        {
        }

        // using this method to run a method back to the message handler
        internal Microsoft.AGL.Common.PAL_ERROR _InternalContextMessages(Microsoft.AGL.Forms.WM wm, int wParam, int lParam)
        {
            if (wm == Microsoft.AGL.Forms.WM.WM_HIBERNATE)
            {
                if (m_evtHibernate != null)
                {
                    // Hibernate handlers receive a null sender and null arguments.
                    m_evtHibernate(null, null);
                }
            }
            else if (wm == Microsoft.AGL.Forms.WM.WM_TIMER)
            {
                // wParam carries a GCHandle to the Timer. The explicit conversion throws
                // InvalidOperationException for a zero handle, and a target that is not a Timer
                // returns 0.
                GCHandle handle = (GCHandle)(IntPtr)wParam;
                Timer tm = handle.Target as Timer;
                if (tm != null)
                {
                    return tm._WnProc(wm, 0, 0);
                }
            }
            return 0;
        }

        internal static ApplicationThreadContext Context
        {
            get
            {
                ApplicationThreadContext context = Thread.GetData(contextSlot) as ApplicationThreadContext;
                if (context == null)
                {
                    context = new ApplicationThreadContext();
                    // The context is stored before the delegate is registered, so registration
                    // happens at most once per thread.
                    Thread.SetData(contextSlot, context);
                    // m_wnproc keeps the delegate passed to native code referenced for as long as
                    // the context stays in the thread's slot.
                    context.m_wnproc += new Microsoft.AGL.Forms.WnProc(context._InternalContextMessages);
                    //set the callback handler to be on the AGL Callback thread.
                    PAL_ERROR hr = WLMISC.SetThreadContextDelegate((WnProc)context.m_wnproc);
                    Microsoft.AGL.Common.MISC.HandleAr(hr);

                }
                return context;
            }
        }
    }



}
