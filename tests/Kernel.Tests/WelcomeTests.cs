using System.Drawing;
using Boot.Tests;
using Xunit;

namespace Kernel.Tests
{
	// Welcome=1 in bin\kernel.conf.
	public class WelcomeTests
	{
		// The welcome screen (cat2.jpg, 230x318, with a 60 px margin, under its title bar) and the
		// balloon (2014.png, 240x80) at the left over the start button, which a touch takes away.
		[Fact]
		public void WelcomeScreenAndBalloonShow()
		{
			using (var desk = Desktop.Start("1"))
			{
				Assert.NotEqual(Rectangle.Empty, Display.WaitFor(r => r.Size == new Size(290, 345)));
				Rectangle balloon = Display.WaitFor(r => r.Size == new Size(240, 80) && r.X == 10);
				Assert.NotEqual(Rectangle.Empty, balloon);
				// The stylus moves on, pressed, once the balloon is gone; the shell runs on.
				X.Run("mousemove 110 " + (balloon.Y + 40) + " mousedown 1 sleep 0.3 mousemove 115 " + (balloon.Y + 40) + " sleep 0.3 mousemove 120 " + (balloon.Y + 40) + " sleep 0.3 mouseup 1");
				Assert.True(Device.WaitFor(() => !Desktop.Shown(balloon)));
				Assert.False(desk.Shell.WaitForExit(1000));
			}
		}

		// Its links stand 60 px apart in the picture (40 px in): Help and Register answer with a
		// message, About opens the credits (240x300 under the title bar).
		[Fact]
		public void WelcomeLinksAnswer()
		{
			using (var desk = Desktop.Start("1"))
			{
				Rectangle welcome = Display.WaitFor(r => r.Size == new Size(290, 345));
				// The picture places its links when it first paints.
				System.Threading.Thread.Sleep(1000);
				Display.Click(welcome.X + 60, welcome.Y + 24 + 70);
				Assert.True(Desktop.Answer());
				Display.Click(welcome.X + 60, welcome.Y + 24 + 190);
				Assert.True(Desktop.Answer());
				Display.Click(welcome.X + 60, welcome.Y + 24 + 250);
				Assert.NotEqual(Rectangle.Empty, Display.WaitFor(r => r.Size == new Size(240, 324)));
			}
		}
	}
}
