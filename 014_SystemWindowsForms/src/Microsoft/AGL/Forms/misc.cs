//+-------------------------------------------------------------------------
//
//  File:       MISC.CS
//
//  Contents:   Helpers for scaling and date conversion
//
//--------------------------------------------------------------------------

namespace Microsoft.AGL.Forms
{
    using System;
    using System.Drawing;
    using Microsoft.AGL.Common;
    using Microsoft.AGL.Base;
    using Microsoft.AGL.DevTest.EventLog;

    /// <summary>
    /// ScaleSize and ScaleInt add 0.5 and then truncate, while ScaleRect uses Rectangle.Round,
    /// which rounds halves to even. For example, 5 * 0.5 gives 3 from ScaleInt but 2 from
    /// ScaleRect.
    /// </summary>
    internal class MISCDraw
    {
        static internal Rectangle ScaleRect(Rectangle rectOrig, float ratioX, float ratioY)
        {
            RectangleF fRect = (RectangleF)rectOrig;
            fRect.X = fRect.X * ratioX;
            // Width is scaled and rounded on its own rather than taken from the scaled edges, so
            // the right edge can be one off from scaling X + Width.
            fRect.Width = fRect.Width * ratioX;
            fRect.Y = fRect.Y * ratioY;
            fRect.Height = fRect.Height * ratioY;
            return Rectangle.Round(fRect);
        }
        static internal Size ScaleSize(Size size, float ratioX, float ratioY)
        {
            size.Width = (int)(size.Width * ratioX + 0.5f);
            size.Height = (int)(size.Height * ratioY + 0.5f);
            return size;
        }
        static internal int ScaleInt(int nVal, float ratio)
        {
            // For example, 10 * 1.25 = 12.5 gives 13. The cast truncates toward zero, so -12.5
            // gives -12.
            return (int)(nVal * ratio + .5f);
        }
    }


    //////////////////////////////////////////////////////////////
    // class MISCDate
    //////////////////////////////////////////////////////////////
    internal static class MISCDate
    {
        //Converts C# DateTime to Filetime
        static internal Int64 DateToFileTime(DateTime dt)
        {

            Int64 filetime;

            // ToFileTimeUtc shifts only a Local value and leaves any other kind as it is, so every
            // kind is stored as its clock time. It throws ArgumentOutOfRangeException for times
            // before 1601.
            if (dt.Kind == DateTimeKind.Local)
                //keep the local clock time, dropping the local kind
                filetime = new DateTime(dt.Ticks).ToFileTimeUtc();
            else
                //no need to convert;
                filetime = dt.ToFileTimeUtc();

            return filetime;

        }

        //converts Filetime to DateTime
        static internal DateTime FileTimeToDate(Int64 utc)
        {
            //AGL always stores filetimeutc

            //Convertfrom FileTime to DateTime 
            DateTime dt = DateTime.FromFileTimeUtc(utc);

            //since we want to create a  _kind_unspecified DAteTime, construct a new datetime from ticks in the correct time.
            long ticksFinal = dt.Ticks;

            DateTime dtFinal = new DateTime(ticksFinal);

            return dtFinal;
        }
    }

}
