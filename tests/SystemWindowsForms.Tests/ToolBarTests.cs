/*
 * Checks an ImageList's sizing and bounds, then sends queued clicks to each ToolBar button by
 * index and to a drop-down menu item, and compares the recorded ButtonClick and menu Click entries
 * with the expected order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class ToolBarTests
    {
        [Fact]
        public void ToolBarButtonsClickToggleAndDropTheirMenu()
        {
            var form = new Form();
            var images = new ImageList();
            images.Images.Add(new Bitmap(16, 16));
            images.Images.Add(new Bitmap(16, 16));
            // Set after the images are added, the new size still applies to them when read back.
            images.ImageSize = new Size(24, 24);
            Assert.Equal(new Size(24, 24), images.Images[1].Size);
            // Only indices 0 and 1 exist, so index 2 throws.
            Assert.Throws<ArgumentException>(() => images.Images[2]);
            var bar = new ToolBar { ImageList = images };
            form.Controls.Add(bar);
            var menu = new ContextMenu();
            var item = new MenuItem { Text = "Zoom" };
            menu.MenuItems.Add(item);
            var push = new ToolBarButton { ImageIndex = 1, Tag = "push" };
            var toggle = new ToolBarButton { Style = ToolBarButtonStyle.ToggleButton, Tag = "toggle" };
            var off = new ToolBarButton { Enabled = false, Tag = "off" };
            var drop = new ToolBarButton { Style = ToolBarButtonStyle.DropDownButton, DropDownMenu = menu, Tag = "drop" };
            foreach (ToolBarButton b in new[] { push, toggle, off, drop })
                bar.Buttons.Add(b);
            var seen = new List<string>();
            // Records each button's Tag with its Pushed state at the time of the click; a toggle
            // reads True after its first click and False after its second.
            bar.ButtonClick += (s, e) => seen.Add((string)e.Button.Tag + " " + e.Button.Pushed);
            item.Click += (s, e) => seen.Add("Zoom");

            // Clicks indices 0 to 3 in order; the disabled "off" button adds no entry.
            for (int i = 0; i < 4; i++)
                User.Do(bar, User.WM_BUTTON_NOTIFYCLICKED, i);
            User.Do(bar, User.WM_BUTTON_NOTIFYCLICKED, 1);
            // Picking the drop-down menu's item through the bar runs its Click, giving "Zoom".
            User.Pick(bar, User.WM_MENU_NOTIFYCLICKED, item);
            Application.DoEvents();

            Assert.Equal(new[] { "push False", "toggle True", "drop False", "toggle False", "Zoom" }, seen);
            Assert.Equal(1, push.ImageIndex);
            Assert.Equal(ToolBarButtonStyle.DropDownButton, drop.Style);
            form.Dispose();
        }
    }
}
