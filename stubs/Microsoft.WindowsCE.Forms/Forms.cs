// Stand-in for the device's Microsoft.WindowsCE.Forms: the soft input panel, message-only windows
// and the messages sent to them, for the shell running under Mono.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.WindowsCE.Forms
{
	// The device's soft keyboard, one for all its users: Enabled shows it as a blank, untitled
	// panel across the bottom quarter of the screen.
	public class InputPanel
	{
		private static System.Windows.Forms.Form panel;

		public bool Enabled
		{
			get { return panel != null && panel.Visible; }
			set
			{
				if (panel == null)
				{
					var screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
					// Disabled, it takes no keys: they go on to the box being typed in.
					panel = new System.Windows.Forms.Form { FormBorderStyle = System.Windows.Forms.FormBorderStyle.None, StartPosition = System.Windows.Forms.FormStartPosition.Manual, ShowInTaskbar = false, Enabled = false };
					panel.Bounds = new System.Drawing.Rectangle(0, screen.Height * 3 / 4, screen.Width, screen.Height / 4);
				}
				panel.Visible = value;
			}
		}
	}

	public struct Message
	{
		public IntPtr HWnd;
		public int Msg;
		public IntPtr WParam;
		public IntPtr LParam;
		public IntPtr Result;

		public static Message Create(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
		{
			return new Message { HWnd = hWnd, Msg = msg, WParam = wparam, LParam = lparam };
		}
	}

	// A window that only receives messages. Its handle names it to PostMessage, which hands the
	// message to WndProc on the thread that created the window, once the current event is done.
	public class MessageWindow
	{
		private static readonly Dictionary<IntPtr, MessageWindow> windows = new Dictionary<IntPtr, MessageWindow>();
		private static int last;
		private readonly SynchronizationContext context = SynchronizationContext.Current;

		public IntPtr Hwnd { get; }

		public MessageWindow()
		{
			lock (windows)
			{
				Hwnd = new IntPtr(++last);
				windows[Hwnd] = this;
			}
		}

		protected virtual void WndProc(ref Message m)
		{
		}

		public static bool PostMessage(ref Message m)
		{
			MessageWindow window;
			lock (windows)
				if (!windows.TryGetValue(m.HWnd, out window))
					return false;
			Message posted = m;
			SendOrPostCallback deliver = state => window.WndProc(ref posted);
			if (window.context != null)
				window.context.Post(deliver, null);
			else
				deliver(null);
			return true;
		}
	}
}
