using System;
using System.Drawing;

namespace System.Windows.Forms {
   /// <summary>
   ///	Help Event Args
   /// </summary>
   ///
   /// <remarks>
   ///  Right now, this class never has any info in it, It's just for API compatibility / future.
   /// </remarks>
   public class HelpEventArgs : System.EventArgs {
      //    Constructors:

      /// <summary>
      /// Constructor
      /// </summary>
      public HelpEventArgs(Point mousePos) {
      }


      //    Public:

      /// <summary>
      /// Gets the Handled flag.
      /// </summary>
      public bool Handled
      {
         // Handled always reads false and assignments are discarded, so a handler's setting is
         // never seen by later code.
         get { return false; }
         set {}
      }

      //    Public:

      /// <summary>
      /// Gets the mouse position.
      /// </summary>
      public Point MousePos {
         // The mousePos given to the constructor is not stored, so this always returns (0,0).
         get { return new Point(0,0); }
      }
   }

    /// <summary>
    /// dumb class to provide API compatibility.
    /// </summary>
    public class Help
    {
        //    Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        private Help()
        {
        }


        //    Public

        /// <summary>
        /// Show the help window
        /// </summary>
        public static void ShowHelp(Control parent, string url)
        {
            Microsoft.AGL.Common.PAL_ERROR palErr;
            // A null url is passed with length 0 instead of being dereferenced. The parent
            // argument is not used.
            palErr = Microsoft.AGL.Forms.WLMISC.ShowHelp(url, (url == null) ? 0 : url.Length);
            Microsoft.AGL.Common.MISC.HandleAr(palErr);
        }
    }
}
