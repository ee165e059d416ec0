/*
 * Checks a form's life cycle: a queued button click is handled, a queued close raises Closing and
 * then Closed, and a close refused in Closing keeps the form open until a later close.
 * Application.Run handles the queued input and, once the form closes, disposes it and its child
 * controls; Application.Exit ends the loop without disposing the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class FormTests
    {
        [Fact]
        public void FormRunsItsControlsUntilClosed()
        {
            var form = new Form { Text = "Main" };
            var button = new Button { Text = "OK" };
            var text = new TextBox { Text = "hello" };
            var label = new Label { Text = "name" };
            var list = new ListBox();
            foreach (Control c in new Control[] { button, text, label, list })
                form.Controls.Add(c);
            list.Items.Add("one");
            var seen = new List<string>();
            button.Click += (s, e) => seen.Add("click");
            form.Closing += (s, e) => seen.Add("closing");
            form.Closed += (s, e) => seen.Add("closed");
            Assert.Equal(new[] { "Main", "OK", "hello", "name" }, new[] { form.Text, button.Text, text.Text, label.Text });
            Assert.Equal(4, form.Controls.Count);

            User.Do(button, User.WM_BUTTON_NOTIFYCLICKED);
            // The close is queued behind the click, so the click is handled first and "click"
            // leads the expected list.
            User.CloseAndRun(form);

            Assert.Equal(new[] { "click", "closing", "closed" }, seen);
            Assert.True(form.IsDisposed && button.IsDisposed);
        }

        [Fact]
        public void RefusedCloseKeepsTheFormRunning()
        {
            var form = new Form();
            int asked = 0;
            // Cancels only the first Closing: the WM_CLOSE sent here is refused, and the one from
            // CloseAndRun goes through, so asked ends at 2.
            form.Closing += (s, e) => e.Cancel = ++asked == 1;
            User.Do(form, User.WM_CLOSE);
            User.CloseAndRun(form);
            Assert.Equal(2, asked);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MessageBoxAnswersWithItsDefaultButtonAndExitEndsTheLoop()
        {
            var form = new Form();
            var answers = new List<DialogResult>();
            form.Load += (s, e) =>
            {
                // With no buttons given, the box answers OK; the second call makes Button2 of
                // YesNoCancel the default, so it answers No.
                answers.Add(MessageBox.Show("Saved."));
                answers.Add(MessageBox.Show("Save?", "Edit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
                Application.Exit();
            };
            Application.Run(form);
            Assert.Equal("OK No", string.Join(" ", answers));
            // Exit ends the loop without disposing the form, so the test disposes it itself.
            Assert.False(form.IsDisposed);
            form.Dispose();
        }
    }
}
