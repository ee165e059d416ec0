/*
 * Exercises process-wide services: the clipboard and its data formats, the file dialogs, the
 * cursor, the screen and SystemInformation. No test here adds controls to a form or pumps the
 * loop; each works through static members or a dialog's own properties.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class DesktopTests
    {
        [Fact]
        public void ClipboardGivesBackWhatWasSetInItsFormats()
        {
            var data = new DataObject(DataFormats.Text, "hello");
            data.SetData("Notes", new MemoryStream(new byte[] { 1, 2, 3 }));
            Clipboard.SetDataObject(data);
            IDataObject back = Clipboard.GetDataObject();
            // Data stored under DataFormats.Text is expected back when asked for under
            // DataFormats.StringFormat.
            Assert.Equal("hello", back.GetData(DataFormats.StringFormat));
            // Format names are matched without regard to case: "notes" finds data stored as
            // "Notes".
            Assert.True(back.GetDataPresent("notes"));
            Assert.Equal(new byte[] { 1, 2, 3 }, ((MemoryStream)back.GetData("Notes")).ToArray());

            var picture = new Bitmap(3, 2);
            picture.SetPixel(1, 0, Color.Red);
            // Setting a bitmap replaces the earlier data object, so the text format is gone and
            // only the two bitmap format names remain, in the order asserted below.
            Clipboard.SetDataObject(picture);
            back = Clipboard.GetDataObject();
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)back.GetData(typeof(Bitmap))).GetPixel(1, 0).ToArgb());
            Assert.Null(back.GetData(DataFormats.Text));
            Assert.Equal(new[] { "Bitmap", "System.Drawing.Bitmap" }, back.GetFormats());
        }

        [Fact]
        public void FileDialogsKeepWhatTheyShowAndAnswerWithIt()
        {
            var open = new OpenFileDialog { Filter = "Text|*.txt|All|*.*", InitialDirectory = "/tmp" };
            // With no FileName set the dialog answers Cancel; once FileName is set it answers OK.
            Assert.Equal(DialogResult.Cancel, open.ShowDialog());
            open.FileName = "notes.txt";
            open.FilterIndex = 2;
            // FilterIndex counts filter pairs from 1; "Text|*.txt|All|*.*" has two pairs, so 3 is
            // out of range.
            Assert.Throws<ArgumentException>(() => open.FilterIndex = 3);
            Assert.Equal(DialogResult.OK, open.ShowDialog());
            Assert.Equal(new object[] { "notes.txt", "Text|*.txt|All|*.*", "/tmp", 2 }, new object[] { open.FileName, open.Filter, open.InitialDirectory, open.FilterIndex });
            var save = new SaveFileDialog { FileName = "out.txt" };
            Assert.Equal(DialogResult.OK, save.ShowDialog());
            save.Dispose();
            open.Dispose();
        }

        [Fact]
        public void CursorScreenAndSystemInformation()
        {
            Cursor.Current = Cursors.WaitCursor;
            Assert.Same(Cursors.WaitCursor, Cursor.Current);
            // Clearing the current cursor falls back to Cursors.Default rather than leaving it
            // null.
            Cursor.Current = null;
            Assert.Same(Cursors.Default, Cursor.Current);
            Cursor.Hide();
            Cursor.Show();
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // The working area must lie inside the screen bounds and be strictly smaller.
            Assert.True(screen.Contains(Screen.PrimaryScreen.WorkingArea) && screen != Screen.PrimaryScreen.WorkingArea);
            Assert.True(SystemInformation.MenuHeight > 0 && SystemInformation.DoubleClickTime > 0);
            Assert.Equal(new Size(1, 1), SystemInformation.BorderSize);
        }
    }
}
