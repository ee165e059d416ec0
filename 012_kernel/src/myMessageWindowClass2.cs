/*
 * Receives window messages for a Window1 and forwards five of them to its UpdateMouse method.
 * Codes 1025 to 1029, which are WM_USER+1 to WM_USER+5, map to the labels Fileman, Fileman:File,
 * CPanel, CPanel:Options and SDCard, and WParam is passed as decimal text.
 */
using System;
using Microsoft.WindowsCE.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace kernel
{
	public class myMessageWindowClass2 : MessageWindow
	{
		public const int WM_OPT1 = 1025;

		public const int WM_OPT2 = 1026;

		public const int WM_OPT3 = 1027;

		public const int WM_OPT4 = 1028;

		public const int WM_OPT5 = 1029;

		private Window1 updateform;

		public myMessageWindowClass2(Window1 updateform)
		{
			this.updateform = updateform;
		}

		protected override void WndProc(ref Message msg)
		{
			checked
			{
				switch (msg.Msg)
				{
				// Example: message 1026 with WParam 3 calls UpdateMouse("3", "Fileman:File"). Fix
				// leaves the whole number unchanged.
				case 1025:
					this.updateform.UpdateMouse(Conversions.ToString(Conversion.Fix(((IntPtr)msg.WParam).ToInt32())), "Fileman");
					break;
				case 1026:
					this.updateform.UpdateMouse(Conversions.ToString(Conversion.Fix(((IntPtr)msg.WParam).ToInt32())), "Fileman:File");
					break;
				case 1027:
					this.updateform.UpdateMouse(Conversions.ToString(Conversion.Fix(((IntPtr)msg.WParam).ToInt32())), "CPanel");
					break;
				case 1028:
					this.updateform.UpdateMouse(Conversions.ToString(Conversion.Fix(((IntPtr)msg.WParam).ToInt32())), "CPanel:Options");
					break;
				case 1029:
					this.updateform.UpdateMouse(Conversions.ToString(Conversion.Fix(((IntPtr)msg.WParam).ToInt32())), "SDCard");
					break;
				}
				// Every message, forwarded or not, then goes to the base handler.
				base.WndProc(ref msg);
			}
		}
	}
}
