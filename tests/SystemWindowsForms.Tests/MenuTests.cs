/*
 * Builds a main menu with nested items and a context menu on a text box, then picks entries
 * through queued menu input and checks which Click and Popup handlers ran. The local Item helper
 * creates each item, hooks its Click and Popup into the shared list and adds it to its parent, so
 * every item records its own text on Click and "popup" plus its text on Popup.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class MenuTests
    {
        [Fact]
        public void MenusTellTheirItemsOfClicksAndPopups()
        {
            var form = new Form();
            var box = new TextBox();
            form.Controls.Add(box);
            var seen = new List<string>();
            MenuItem Item(Menu parent, string text)
            {
                var item = new MenuItem { Text = text };
                item.Click += (s, e) => seen.Add(text);
                item.Popup += (s, e) => seen.Add("popup " + text);
                parent.MenuItems.Add(item);
                return item;
            }
            var menu = new MainMenu();
            MenuItem file = Item(menu, "File");
            MenuItem open = Item(file, "Open");
            MenuItem quit = Item(file, "Quit");
            // Quit is disabled, so its queued click adds nothing to the expected list.
            quit.Enabled = false;
            form.Menu = menu;
            // Recent is added after the menu is set on the form and is still reached by the queued
            // click.
            MenuItem recent = Item(open, "Recent");
            var context = new ContextMenu();
            context.Popup += (s, e) => seen.Add("popup context");
            MenuItem copy = Item(context, "Copy");
            copy.Checked = true;
            box.ContextMenu = context;

            User.Pick(form, User.WM_MENU_NOTIFYPOPUP, file);
            User.Pick(form, User.WM_MENU_NOTIFYCLICKED, recent);
            User.Pick(form, User.WM_MENU_NOTIFYCLICKED, quit);
            User.Pick(box, User.WM_MENU_NOTIFYPOPUP, context);
            User.Pick(box, User.WM_MENU_NOTIFYCLICKED, copy);
            Application.DoEvents();
            // Shown on the form, the menu waits for the user's pick.
            User.Pick(form, User.WM_MENU_NOTIFYCLICKED, copy);
            form.Visible = true;
            // The form is made visible before Show is called; the last "popup context" and "Copy"
            // in the expected list come from this showing.
            context.Show(form, new Point(10, 10));

            Assert.Equal(new[] { "popup File", "Recent", "popup context", "Copy", "popup context", "Copy" }, seen);
            // Clicking Copy leaves its Checked value as it was set.
            Assert.True(copy.Checked);
            Assert.Same(file, open.Parent);
            form.Dispose();
        }
    }
}
