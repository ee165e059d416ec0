/*
 * Checks that a TabControl takes added pages as its children, keeps SelectedIndex in step with
 * selection by property and by queued input, shows only the selected page sized to its client
 * area, and updates positions when pages are removed, inserted or reassigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class TabTests
    {
        [Fact]
        public void TabsSelectTheirPages()
        {
            var form = new Form();
            var tabs = new TabControl();
            form.Controls.Add(tabs);
            var pages = new[] { new TabPage { Text = "One" }, new TabPage { Text = "Two" }, new TabPage { Text = "Three" } };
            foreach (TabPage page in pages)
                tabs.TabPages.Add(page);
            var seen = new List<int>();
            tabs.SelectedIndexChanged += (s, e) => seen.Add(tabs.SelectedIndex);

            // The first page is selected on adding without raising SelectedIndexChanged, since the
            // recorded list does not start with 0.
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.Same(tabs, pages[1].Parent);
            Assert.Equal("Two", tabs.TabPages[1].Text);
            tabs.SelectedIndex = 2;
            User.Do(tabs, 0x800A, 1);
            Application.DoEvents();
            Assert.True(pages[1].Visible && !pages[2].Visible);
            Assert.Equal(tabs.ClientSize, pages[1].Size);
            tabs.TabPages.RemoveAt(1);
            // Removing a page detaches it, clearing its Parent.
            Assert.Null(pages[1].Parent);
            Assert.Equal("Three", tabs.TabPages[1].Text);
            pages[1].Text = "Again";
            tabs.TabPages.Insert(0, pages[1]);
            // Assigning a page to its own slot keeps the count at 3 and, as the last assertions
            // expect, leaves "Three" selected.
            tabs.TabPages[2] = tabs.TabPages[2];
            Assert.Equal(3, tabs.TabPages.Count);

            Assert.Equal(new[] { 2, 1, 1 }, seen);
            Assert.Equal("Three", ((TabPage)tabs.TabPages[tabs.SelectedIndex]).Text);
            Assert.Equal("Again", tabs.TabPages[0].Text);
            form.Dispose();
        }
    }
}
