/*
 * Checks that a Windows Forms timer ticks on the message loop and that another thread reaches the
 * loop through Invoke and BeginInvoke/EndInvoke. The timer stops itself on its third tick and
 * starts the worker; the worker runs delegates on the loop's thread and finally invokes
 * Application.Exit, which makes Application.Run return.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class ThreadTests
    {
        [Fact]
        public void TimerTicksAndOtherThreadsInvokeOnTheLoop()
        {
            var form = new Form();
            var timer = new System.Windows.Forms.Timer { Interval = 10 };
            int ticks = 0, loopThread = 0, doubled = 0;
            bool invokeRequired = false;
            var worker = new Thread(() =>
            {
                // Read on the worker thread, off the thread running the loop, so it should be
                // true.
                invokeRequired = form.InvokeRequired;
                loopThread = (int)form.Invoke(new Func<int>(() => Thread.CurrentThread.ManagedThreadId));
                // 21 is passed as the argument; EndInvoke waits for the loop to run the delegate
                // and returns 21 * 2 = 42.
                IAsyncResult later = form.BeginInvoke(new Func<int, int>(x => x * 2), 21);
                doubled = (int)form.EndInvoke(later);
                form.Invoke(new EventHandler((s, e) => Application.Exit()));
            });
            timer.Tick += (s, e) =>
            {
                if (++ticks == 3)
                {
                    // Stopping the timer keeps ticks at 3 and keeps Start from being called again,
                    // which would throw on a thread already started.
                    timer.Enabled = false;
                    worker.Start();
                }
            };
            timer.Enabled = true;
            Application.Run(form);
            // Waits for the worker so every field it wrote is set before the assertions read them.
            worker.Join();
            form.Dispose();

            Assert.Equal(3, ticks);
            Assert.True(invokeRequired);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, loopThread);
            Assert.Equal(42, doubled);
        }
    }
}
