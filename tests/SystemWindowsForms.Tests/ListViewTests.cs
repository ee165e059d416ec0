/*
 * Builds a details-view ListView with two columns, check boxes and three items, then checks item
 * order, sub-items and column settings, and how queued input changes selection, activation, column
 * clicks and checks. Handlers record each event as a string, and the ItemCheck handler can veto a
 * change by copying CurrentValue back into NewValue.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class ListViewTests
    {
        [Fact]
        public void ListViewKeepsItemsColumnsSelectionAndChecks()
        {
            var form = new Form();
            var images = new ImageList();
            var list = new ListView { View = View.Details, CheckBoxes = true, SmallImageList = images, Activation = ItemActivation.OneClick };
            form.Controls.Add(list);
            list.Columns.Add("Name", 60, HorizontalAlignment.Left);
            list.Columns.Add("Price", 40, HorizontalAlignment.Right);
            var apple = new ListViewItem("Apple") { ImageIndex = 1 };
            apple.SubItems.Add("3");
            list.Items.Add(apple);
            var pear = list.Items.Add(new ListViewItem(new[] { "Pear", "5" }));
            // Inserting at 0 puts "Fig" first, so Apple is at index 1 and Pear at 2; the indices
            // in the expected events refer to these positions.
            list.Items.Insert(0, new ListViewItem("Fig"));
            var seen = new List<string>();
            // User.All copies SelectedIndices into a list so the indices can be joined into one
            // string.
            list.SelectedIndexChanged += (s, e) => seen.Add("selected " + string.Join(",", User.All<int>(list.SelectedIndices)));
            list.ItemActivate += (s, e) => seen.Add("activate " + list.FocusedItem.Text);
            list.ColumnClick += (s, e) => seen.Add("column " + e.Column);
            list.ItemCheck += (s, e) =>
            {
                seen.Add("check " + e.Index + " " + e.NewValue);
                // Vetoes the change for item 0 (Fig): the event is still recorded with NewValue
                // Checked, but the item stays unchecked.
                if (e.Index == 0)
                    e.NewValue = e.CurrentValue;
            };

            Assert.Equal(new[] { "Fig", "Apple", "Pear" }, new[] { list.Items[0].Text, apple.Text, list.Items[2].Text });
            Assert.Equal("5", pear.SubItems[1].Text);
            Assert.Equal(HorizontalAlignment.Right, list.Columns[1].TextAlign);
            Assert.Equal(60, list.Columns[0].Width);
            Assert.Equal(1, apple.ImageIndex);
            // Selecting Apple directly raises "selected 1" at once, before the queued input.
            apple.Selected = true;
            User.Do(list, 0x8100, 0, 2);
            User.Do(list, 0x8101, 0, 1);
            User.Do(list, 0x8103, 0, 0);
            User.Do(list, 0x8103, 0, 1);
            Application.DoEvents();
            Assert.True(pear.Selected && !apple.Selected);
            Assert.True(apple.Checked && !list.Items[0].Checked);
            // Removing Fig shifts Pear from index 2 down to 1.
            list.Items.RemoveAt(0);
            Assert.Equal(1, pear.Index);

            Assert.Equal(new[] { "selected 1", "selected 2", "activate Pear", "column 1", "check 0 Checked", "check 1 Checked" }, seen);
            form.Dispose();
        }
    }
}
