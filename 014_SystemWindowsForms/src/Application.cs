//+-------------------------------------------------------------------------
//
//  File:       WASPFWND.CS
//
//  Classes:    Application Runs and leaves the main message loop of the application.
//
//--------------------------------------------------------------------------
namespace System.Windows.Forms
{
    using System.Windows.Forms.Layout;
    using Microsoft.AGL.Common;
    using Microsoft.AGL.Base;
    using Microsoft.AGL.Forms;
    using Microsoft.AGL.DevTest.EventLog;



    //+---------------------------------------------------------
    //
    //  class    Application
    //
    //----------------------------------------------------------
    public sealed class Application
    {
        // Not creatable...
        //
        private Application()
        {
        }

        public static void Run(Form fm)
        {
            // A disposed form is skipped without any error. Otherwise the form is made visible
            // before the main loop is entered with its handle.
            if (fm.m_fDisposed == false)
            {
                fm.Visible = true;
                PAL_ERROR hr = Microsoft.AGL.Forms.EVL.EnterMainLoop(fm.m_hwn);
                MISC.HandleAr(hr);
            }
        }
        public static void Exit()
        {
            //to exit, we simply have to exit the mainloop of the AGLClientApplicationNative - END_CCALLBACK_ENTRYPOINT will cause the sink code to destroy the OC.
            PAL_ERROR hr = Microsoft.AGL.Forms.EVL.LeaveMainLoop();
            MISC.HandleAr(hr);
        }
        public static void DoEvents()
        {
            //this simply yields the current thread. Since some AGL apps don't use multi-threading, this works ok.
            Microsoft.AGL.Forms.EVL.Yield();
        }
    };

}
