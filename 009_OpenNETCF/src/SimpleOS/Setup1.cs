/*
 * Builds a small setup notice in code: a label holding the install message and an OK button that
 * ends the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace SimpleOS
{
	// Shown by the boot form when the device lacks the .NET Compact Framework runtime.
	public class Setup1 : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Button Button1;
		public Setup1()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.Label1.Location = new System.Drawing.Point(8, 8);
			this.Label1.Size = new System.Drawing.Size(220, 48);
			this.Label1.Text = "SimpleOS needs the .NET Compact Framework 2.0 or 3.5. Install it, then boot again.";
			this.Button1.Location = new System.Drawing.Point(8, 64);
			this.Button1.Text = "OK";
			// Setting DialogResult makes a click close the form when it was shown with ShowDialog,
			// and that call then returns OK.
			this.Button1.DialogResult = DialogResult.OK;
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Button1);
			// AcceptButton lets the Enter key press OK as well.
			this.AcceptButton = this.Button1;
			this.Text = "Setup";
		}
	}
}
