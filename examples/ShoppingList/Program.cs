/*
 * Builds a form with a text box, an Add button, a list and a status label, then drives it from
 * console lines. A reader thread turns each line into messages sent through Input to handles
 * captured beforehand. The handlers then run on the UI thread and write what happened. At "close"
 * or end of input the thread sends WM_CLOSE, which runs Closing with its message box and then
 * Closed, after which Application.Run returns.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

// A shopping list on the Windows Forms part. Nothing is drawn: the user's actions come as lines on
// the input ("type milk", "click", "select 0", "close") and reach the form through the stand-in of
// the native layer; what the form does is written out.
static class Program
{
    [DllImport("AGL", EntryPoint = "AGL_Input")]
    static extern int Input(IntPtr hwn, int wm, int wParam, int lParam);

    const int WM_CLOSE = 0x10, WM_KEYCHAR = 0x102, WM_BUTTON_NOTIFYCLICKED = 0x8000, WM_LIST_NOTIFYSELCHANGED = 0x8002;

    static void Main()
    {
        var form = new Form { Text = "Shopping" };
        var item = new TextBox { Bounds = new Rectangle(4, 4, 150, 20) };
        var add = new Button { Text = "Add", Bounds = new Rectangle(160, 4, 70, 20) };
        var list = new ListBox { Bounds = new Rectangle(4, 30, 226, 180), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
        var status = new Label { Dock = DockStyle.Bottom };
        form.Controls.Add(item);
        form.Controls.Add(add);
        form.Controls.Add(list);
        form.Controls.Add(status);

        add.Click += (s, e) =>
        {
            // An empty box still adds an entry, an empty string.
            list.Items.Add(item.Text);
            item.Text = "";
            // After the third add, this reads "3 on the list".
            status.Text = list.Items.Count + " on the list";
            Console.WriteLine("added; the list holds: " + string.Join(", ", Items(list)));
        };
        list.SelectedIndexChanged += (s, e) => Console.WriteLine("selected: " + list.Text);
        form.Closing += (s, e) =>
        {
            var answer = MessageBox.Show("Keep the list?", "Shopping", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            Console.WriteLine("closing; asked to keep the list: " + answer);
        };
        form.Closed += (s, e) => Console.WriteLine("closed");

        // The handles are read here on the UI thread, which creates them. The reader thread then
        // only passes these IntPtrs and never touches the controls themselves.
        IntPtr hwnForm = form.Handle, hwnItem = item.Handle, hwnAdd = add.Handle, hwnList = list.Handle;
        // IsBackground lets the process end once Application.Run returns, even while the reader is
        // still blocked in ReadLine.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Splitting into at most two parts keeps spaces in the typed text: "type oat milk"
                // gives "type" and "oat milk". A line with any other first word is ignored.
                string[] words = line.Split(new[] { ' ' }, 2);
                // Let the form show what it has done so far before the next action.
                form.Invoke(new EventHandler((s, e) => { }));
                if (words[0] == "type")
                    foreach (char c in words[1])
                        Input(hwnItem, WM_KEYCHAR, c, 0);
                else if (words[0] == "click")
                    Input(hwnAdd, WM_BUTTON_NOTIFYCLICKED, 0, 0);
                else if (words[0] == "select")
                    Input(hwnList, WM_LIST_NOTIFYSELCHANGED, int.Parse(words[1]), 0);
                else if (words[0] == "close")
                    break;
            }
            // Reached after "close" or at end of input, so closing the input stream also closes
            // the form.
            Input(hwnForm, WM_CLOSE, 0, 0);
        }) { IsBackground = true }.Start();

        Application.Run(form);
        Console.WriteLine("the loop has ended");
    }

    static string[] Items(ListBox list)
    {
        var items = new string[list.Items.Count];
        for (int i = 0; i < items.Length; i++)
            items[i] = list.GetItemText(list.Items[i]);
        return items;
    }
}
