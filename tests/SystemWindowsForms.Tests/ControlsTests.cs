/*
 * Drives check boxes, radio buttons, labels, text boxes, list boxes and combo boxes through direct
 * property sets and through input queued with User, then asserts the order of the events each one
 * raised. Queued input takes effect only when Application.DoEvents pumps the loop, so each test
 * records events in a list or counter, pumps, and checks afterwards. Every test adds its controls
 * to a form and disposes that form at the end.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Row type for the combo's data source; DisplayMember and ValueMember name its Name and Id
        /// properties by string, so renaming either property breaks the combo test at run time, not
        /// at compile time.
        /// </summary>
        public class Fruit
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void ButtonsChecksAndLabels()
        {
            var form = new Form();
            // ThreeState lets clicks cycle through Indeterminate, so the two queued clicks after
            // Checked give Indeterminate and then Unchecked in the expected list.
            var check = new CheckBox { ThreeState = true };
            var r1 = new RadioButton();
            var r2 = new RadioButton();
            var label = new Label();
            var link = new LinkLabel();
            foreach (Control c in new Control[] { check, r1, r2, label, link })
                form.Controls.Add(c);
            var seen = new List<string>();
            check.CheckStateChanged += (s, e) => seen.Add("check " + check.CheckState);
            r1.CheckedChanged += (s, e) => seen.Add("r1 " + r1.Checked);
            r2.CheckedChanged += (s, e) => seen.Add("r2 " + r2.Checked);
            link.Click += (s, e) => seen.Add("link");

            // Direct sets raise their events at once, before any queued input is handled, which is
            // why "check Checked" and "r1 True" lead the expected list.
            check.Checked = true;
            User.Do(check, User.WM_BUTTON_NOTIFYCLICKED);
            User.Do(check, User.WM_BUTTON_NOTIFYCLICKED);
            r1.Checked = true;
            // Clicking r2 in the same container unchecks r1 first, so "r1 False" comes before "r2
            // True".
            User.Do(r2, User.WM_BUTTON_NOTIFYCLICKED);
            User.Do(link, 0x800D);
            Application.DoEvents();

            Assert.Equal(new[] { "check Checked", "r1 True", "check Indeterminate", "check Unchecked", "r1 False", "r2 True", "link" }, seen);
            Assert.True(check.AutoCheck);
            Assert.Equal(ContentAlignment.TopLeft, label.TextAlign);
            label.TextAlign = ContentAlignment.MiddleCenter;
            Assert.Equal(ContentAlignment.MiddleCenter, label.TextAlign);
            form.Dispose();
        }

        [Fact]
        public void TextBoxTakesTypingIntoItsSelection()
        {
            var form = new Form();
            var box = new TextBox { Text = "hello world" };
            form.Controls.Add(box);
            int changes = 0;
            box.TextChanged += (s, e) => changes++;
            // Handling '!' drops it, so only the five letters of "there" reach the text, giving
            // five TextChanged events.
            box.KeyPress += (s, e) => e.Handled = e.KeyChar == '!';
            // Start 6 and length 5 cover "world" in "hello world", so the first typed character
            // replaces the whole selection.
            box.Select(6, 5);
            Assert.Equal("world", box.SelectedText);
            User.Type(box, "there!");
            Application.DoEvents();
            Assert.Equal("hello there", box.Text);
            // The caret ends after the five inserted letters: 6 + 5 = 11, with nothing selected.
            Assert.Equal(11, box.SelectionStart);
            Assert.Equal(0, box.SelectionLength);
            Assert.True(box.Modified);
            Assert.Equal(5, changes);

            box.ReadOnly = true;
            // With ReadOnly set, typed characters are ignored and the text stays "hello there".
            User.Type(box, "x");
            Application.DoEvents();
            Assert.Equal("hello there", box.Text);
            box.PasswordChar = '#';
            box.Multiline = true;
            Assert.Equal('#', box.PasswordChar);
            Assert.True(box.Multiline && box.ReadOnly && box.WordWrap);
            form.Dispose();
        }

        [Fact]
        public void UndoBringsBackTheTextBeforeTheLastEdit()
        {
            var form = new Form();
            var box = new TextBox { Text = "milk" };
            form.Controls.Add(box);
            // Start 1 and length 2 cover "il" in "milk"; typing "eggs" one character at a time
            // leaves "meggsk".
            box.Select(1, 2);
            User.Type(box, "eggs");
            Application.DoEvents();
            int changes = 0;
            // Hooked only after typing, so the counter sees just the change made by Undo.
            box.TextChanged += (s, e) => changes++;
            Assert.True(box.CanUndo);
            // Each typed character is its own edit, so Undo removes only the last 's', giving
            // "meggk" with the caret at 4 (after "m" plus "egg"), and leaves nothing more to undo.
            box.Undo();
            Assert.Equal("meggk", box.Text);
            Assert.Equal(4, box.SelectionStart);
            Assert.False(box.CanUndo);
            Assert.Equal(1, changes);
            form.Dispose();
        }

        [Fact]
        public void ListAndComboKeepItemsSelectionAndDataSource()
        {
            var form = new Form();
            var list = new ListBox();
            var combo = new ComboBox();
            form.Controls.Add(list);
            form.Controls.Add(combo);
            int changes = 0;
            list.SelectedIndexChanged += (s, e) => changes++;
            list.Items.Add("b");
            list.Items.Add("c");
            list.SelectedIndex = 1;
            // Inserting at 0 moves "c" from index 1 to 2, and the selection follows the item
            // rather than the index.
            list.Items.Insert(0, "a");
            Assert.Equal("c", list.SelectedItem);
            // Removing the selected item leaves no selection, so SelectedIndex becomes -1.
            list.Items.RemoveAt(2);
            Assert.Equal(-1, list.SelectedIndex);
            // With "a" now at 0, index 1 in the queued selection is "b".
            User.Do(list, User.WM_LIST_NOTIFYSELCHANGED, 1);
            Application.DoEvents();
            Assert.Equal("b", list.Text);
            Assert.Equal(3, changes);

            // Setting DataSource fills Items with both Fruit objects and selects the first, so
            // Text shows "apple" through DisplayMember.
            combo.DataSource = new List<Fruit> { new Fruit { Id = 7, Name = "apple" }, new Fruit { Id = 9, Name = "pear" } };
            combo.DisplayMember = "Name";
            combo.ValueMember = "Id";
            Assert.Equal(2, combo.Items.Count);
            Assert.Equal("apple", combo.Text);
            // SelectedValue is matched against each item's Id, so 9 selects "pear" at index 1.
            combo.SelectedValue = 9;
            Assert.Equal(1, combo.SelectedIndex);
            Assert.Equal("pear", combo.Text);
            Assert.Equal(9, combo.SelectedValue);
            form.Dispose();
        }
    }
}
