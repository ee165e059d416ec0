/*
 * Checks the control tree that System.Windows.Forms keeps: parents, child order, bounds and screen
 * points, inherited Enabled, docking and anchoring, colours, focus and its events, tab-order
 * traversal, and mouse and key messages reaching control events. Each test builds a Form, adds
 * controls, and disposes the form at the end.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class ControlTreeTests
    {
        [Fact]
        public void TreeKeepsParentsOrderBoundsAndState()
        {
            var form = new Form();
            var panel = new Panel();
            var a = new Button();
            var b = new Button();
            form.Controls.Add(panel);
            panel.Controls.Add(a);
            panel.Controls.Add(b);
            Assert.Same(panel, a.Parent);
            Assert.Same(form, b.TopLevelControl);
            // User.All lists the collection in index order. BringToFront moves b to index 0, and
            // SendToBack returns it to the end.
            Assert.Equal(new Control[] { a, b }, User.All<Control>(panel.Controls));
            b.BringToFront();
            Assert.Equal(new Control[] { b, a }, User.All<Control>(panel.Controls));
            b.SendToBack();
            Assert.Equal(new Control[] { a, b }, User.All<Control>(panel.Controls));

            a.Bounds = new Rectangle(10, 20, 30, 40);
            // Changing Width keeps the other bounds. Moving the panel to (5, 5) makes a's screen
            // point the form's position plus 10 + 5 = 15 and 20 + 5 = 25.
            a.Width = 50;
            panel.Location = new Point(5, 5);
            Assert.Equal(new Rectangle(10, 20, 50, 40), a.Bounds);
            Assert.Equal(new Point(15 + form.Left, 25 + form.Top), a.PointToScreen(Point.Empty));

            a.Visible = false;
            Assert.False(a.Visible);
            // b's own Enabled was never set. It reads false while its parent is disabled and true
            // again once the parent is enabled.
            panel.Enabled = false;
            Assert.False(b.Enabled);
            panel.Enabled = true;
            Assert.True(b.Enabled);

            // Removing a clears its Parent. Disposing the form also disposes b, which is still in
            // the tree.
            panel.Controls.Remove(a);
            Assert.Null(a.Parent);
            Assert.Equal(new Control[] { b }, User.All<Control>(panel.Controls));
            form.Dispose();
            Assert.True(b.IsDisposed);
        }

        [Fact]
        public void ColoursFocusAndLayoutAreKept()
        {
            var form = new Form();
            var fill = new Panel { Dock = DockStyle.Fill };
            var bar = new Panel { Height = 30, Dock = DockStyle.Top };
            var ok = new Button { Bounds = new Rectangle(100, 10, 40, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            form.Controls.Add(fill);
            form.Controls.Add(bar);
            fill.Controls.Add(ok);
            Assert.Equal(DockStyle.Fill, fill.Dock);
            // bar, added second, takes the top 30 pixels and fill takes the rest of the client
            // area.
            Assert.Equal(new Rectangle(0, 0, form.ClientSize.Width, 30), bar.Bounds);
            Assert.Equal(new Rectangle(0, 30, form.ClientSize.Width, form.ClientSize.Height - 30), fill.Bounds);
            // Widening the form by 20 widens fill by 20, and the right anchor moves ok from 100 to
            // 120 so its right gap stays the same.
            form.Width += 20;
            Assert.Equal(120, ok.Left);
            Assert.Equal(AnchorStyles.Top | AnchorStyles.Right, ok.Anchor);

            ok.BackColor = Color.Red;
            ok.ForeColor = Color.FromArgb(1, 2, 3);
            Assert.Equal(Color.Red, ok.BackColor);
            // Comparing by ToArgb checks only the stored ARGB value, not how the Color was built.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), ok.ForeColor.ToArgb());

            var seen = new List<string>();
            // The form is shown first and the handlers attached afterwards, so only ok's own
            // changes are logged: got when it is focused and lost when fill takes focus. A
            // disabled ok refuses focus and logs nothing.
            form.Visible = true;
            ok.GotFocus += (s, e) => seen.Add("got");
            ok.LostFocus += (s, e) => seen.Add("lost");
            Assert.True(ok.Focus());
            Assert.True(ok.Focused);
            Assert.True(fill.Focus());
            Assert.False(ok.Focused);
            ok.Enabled = false;
            Assert.False(ok.Focus());
            Assert.Equal(new[] { "got", "lost" }, seen);
            form.Dispose();
        }

        [Fact]
        public void SelectNextControlMovesTheFocusAndWraps()
        {
            var form = new Form();
            var label = new Label();
            var first = new TextBox();
            var second = new TextBox { TabStop = false };
            var panel = new Panel();
            var inner = new Button();
            var ok = new Button { Enabled = false };
            var third = new TextBox { TabIndex = 1 };
            panel.Controls.Add(inner);
            foreach (Control c in new Control[] { third, label, first, second, panel, ok })
                form.Controls.Add(c);
            // third's TabIndex 1 puts it after the others, which are at 0 in add order. From
            // first, second (no tab stop) is skipped, and panel leads into inner.
            Assert.True(form.SelectNextControl(first, true, true, true, true));
            Assert.True(inner.Focused);
            Assert.True(form.SelectNextControl(inner, true, true, true, true));
            Assert.True(third.Focused);
            // third is last, so without wrap there is nothing after it. With wrap the search
            // restarts and skips label, landing on first.
            Assert.False(form.SelectNextControl(third, true, true, true, false));
            Assert.True(form.SelectNextControl(third, true, true, true, true));
            Assert.True(first.Focused);
            // Backward from first wraps to third.
            Assert.True(form.SelectNextControl(first, false, true, true, true));
            Assert.True(third.Focused);
            // With tabStopOnly false, going backward from inner reaches second even though its
            // TabStop is false.
            Assert.True(form.SelectNextControl(inner, false, false, true, true));
            Assert.True(second.Focused);
            form.Dispose();
        }

        [Fact]
        public void MouseAndKeysReachTheirEvents()
        {
            var form = new Form();
            var box = new Panel { Size = new Size(50, 50) };
            form.Controls.Add(box);
            var seen = new List<string>();
            box.MouseDown += (s, e) => seen.Add("down " + e.Button + " " + e.X + "," + e.Y);
            box.MouseUp += (s, e) => seen.Add("up");
            box.Click += (s, e) => seen.Add("click");
            box.KeyDown += (s, e) => seen.Add("key " + e.KeyCode);
            // The first press and release at (5, 6) give down, click and up, with Click before
            // MouseUp. The release at (60, 6), outside the 50×50 panel, gives no click. DoEvents
            // runs before the check so that queued messages are handled.
            User.Do(box, User.WM_LMOUSEDOWN, 5, 6);
            User.Do(box, User.WM_LMOUSEUP, 5, 6);
            User.Do(box, User.WM_LMOUSEDOWN, 5, 6);
            User.Do(box, User.WM_LMOUSEUP, 60, 6);
            User.Do(box, User.WM_KEYDOWN, (int)Keys.Return);
            Application.DoEvents();
            Assert.Equal(new[] { "down Left 5,6", "click", "up", "down Left 5,6", "up", "key Return" }, seen);
            form.Dispose();
        }
    }
}
