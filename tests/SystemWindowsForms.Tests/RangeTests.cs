/*
 * Checks that range controls keep their values between Minimum and Maximum, moving the value when
 * a limit passes it, and that ValueChanged or SelectedItemChanged reports each change, from
 * property sets and from queued input alike. Events are collected as strings and compared after
 * the loop is pumped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class RangeTests
    {
        [Fact]
        public void RangesKeepValuesInTheirLimitsAndTellOfChanges()
        {
            var form = new Form();
            var progress = new ProgressBar();
            var scroll = new VScrollBar();
            var track = new TrackBar();
            var number = new NumericUpDown();
            var domain = new DomainUpDown();
            var splitter = new Splitter();
            foreach (Control c in new Control[] { progress, scroll, new HScrollBar(), track, number, domain, splitter })
                form.Controls.Add(c);
            var seen = new List<string>();
            scroll.ValueChanged += (s, e) => seen.Add("scroll " + scroll.Value);
            track.ValueChanged += (s, e) => seen.Add("track " + track.Value);
            number.ValueChanged += (s, e) => seen.Add("number " + number.Value);
            domain.SelectedItemChanged += (s, e) => seen.Add("domain " + domain.Text);

            progress.Value = 40;
            // With the default Maximum of 100, a value of 101 throws instead of being clamped.
            Assert.Throws<ArgumentException>(() => progress.Value = 101);
            // Lowering Maximum below the value of 40 pulls the value down to 30.
            progress.Maximum = 30;
            Assert.Equal(30, progress.Value);
            scroll.Value = 50;
            // Raising Minimum above the value of 50 pushes it up to 60 and raises ValueChanged,
            // which gives "scroll 60".
            scroll.Minimum = 60;
            Assert.Equal(60, scroll.Value);
            track.Maximum = 20;
            track.Value = 15;
            // With Increment 5 and Maximum 12, the three queued steps from 0 give 5, 10, and then
            // 15 clamped to 12.
            number.Increment = 5;
            number.Maximum = 12;
            domain.Items.Add("low");
            domain.Items.Add("high");
            splitter.MinSize = 40;
            User.Do(scroll, 0x8001, 70);
            User.Do(number, 0x8003, 1);
            User.Do(number, 0x8003, 1);
            User.Do(number, 0x8003, 1);
            User.Do(domain, 0x8003, -1);
            User.Do(domain, 0x8003, -1);
            Application.DoEvents();

            Assert.Equal(new[] { "scroll 50", "scroll 60", "track 15", "scroll 70", "number 5", "number 10", "number 12", "domain low", "domain high" }, seen);
            // MinExtra is not set by the test; the expected 25 is its value after MinSize becomes
            // 40.
            Assert.Equal(new[] { 40, 25 }, new[] { splitter.MinSize, splitter.MinExtra });
            form.Dispose();
        }
    }
}
