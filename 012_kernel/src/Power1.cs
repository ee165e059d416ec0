/*
 * Shows the device's main and backup battery charge as coloured percentage bars inside a control
 * with a title bar. The constructor builds the title bar and labels, reads the power status once
 * through coredll, then starts a timer that repeats the reading every 10 seconds. Paint draws the
 * fixed parts: image, captions, bar outlines and border. BatteryCalculator only resizes, recolours
 * and retitles the two labels that serve as the bars' fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace kernel
{
	public class Power1: System.Windows.Forms.Control
	{
	
		private System.Windows.Forms.Label label_main;
		private System.Windows.Forms.Label label_backup;
		/// <summary>
		/// Last read percentages are kept as text and parsed back to numbers for the colour
		/// thresholds and bar widths.
		/// </summary>
		string int1;
		string int2;
	    private TitleBar1 _myTitleBar;

        private TitleBar1 myTitleBar
	    {
	        get
	        {
	            return _myTitleBar;
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        set
	        {
	            _myTitleBar = value;
	        }
	    }
        private System.Drawing.Image Image1;
		
		// get battery status from dll
		[DllImport("coredll", EntryPoint="GetSystemPowerStatusEx")]
	    public static extern uint GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX lpSystemPowerStatus, bool fUpdate);

		/// <summary>
		/// Fills the caller's structure and returns the number of bytes written; BatteryCalculator
		/// compares this with the structure size to detect success.
		/// </summary>
		[DllImport("coredll", EntryPoint="GetSystemPowerStatusEx2")]
		public static extern uint GetSystemPowerStatusEx2 (SYSTEM_POWER_STATUS_EX2 lpSystemPowerStatus, uint dwLen, bool fUpdate);

		/// <summary>
		/// Declared as a class with sequential layout, so an instance is marshaled by reference and
		/// filled in place. Field order and types must match the native structure, or later fields
		/// read at the wrong offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class SYSTEM_POWER_STATUS_EX
		{
			public byte ACLineStatus;
			public byte BatteryFlag;
			public byte BatteryLifePercent;
			public byte Reserved1;
			public uint BatteryLifeTime;
			public uint BatteryFullLifeTime;
			public byte Reserved2;
			public byte BackupBatteryFlag;
			public byte BackupBatteryLifePercent;
			public byte Reserved3;
			public uint BackupBatteryLifeTime;
			public uint BackupBatteryFullLifeTime;

		}

        [StructLayout(LayoutKind.Sequential)]
        public class SYSTEM_POWER_STATUS_EX2
		{
			public byte ACLineStatus;
			public byte BatteryFlag;
			public byte BatteryLifePercent;
			public byte Reserved1;
			public uint BatteryLifeTime;
			public uint BatteryFullLifeTime;
			public byte Reserved2;
			public byte BackupBatteryFlag;
			public byte BackupBatteryLifePercent;
						public byte Reserved3; 
			public uint BackupBatteryLifeTime;
			public uint BackupBatteryFullLifeTime; 
			public uint BatteryVoltage; 
			public uint BatteryCurrent; 
			public uint BatteryAverageCurrent; 
			public uint BatteryAverageInterval; 
			public uint BatterymAHourConsumed; 
			public uint BatteryTemperature; 
			public uint BackupBatteryVoltage; 
			public byte BatteryChemistry; 
		}
		public virtual Timer Timer1
		{
			get
			{
				return _Timer1;
			}
			// Moving the Tick handler from the old timer to the new one stops a replaced timer
			// from still calling BatteryCalculator.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Timer1 != null)
				{
					_Timer1.Tick -= Timer1_Tick;
				}
				_Timer1 = value;
				if (_Timer1 != null)
				{
					_Timer1.Tick += Timer1_Tick;
				}

			}
		}

		private System.Windows.Forms.Timer _Timer1;
		/// <summary>
		/// Order matters: Image1 and the labels from InitializeComponent must exist before
		/// BatteryCalculator uses their widths and text, and the first tick only arrives 10000 ms
		/// after this first reading.
		/// </summary>
		public Power1(int _w1, int _h1)
		{
			
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Power1_MouseDown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Power1_Paint);
            Image1 = new Bitmap(API.img_frm[15]);

			this.Width = _w1;
			this.Height = _h1;
            string text1 = "";
            string text2 = "";
            string text3 = "";
            myTitleBar = new TitleBar1(1, 0, 0, 0, _w1, _h1, 1, ref text1, ref text2, ref text3);
            myTitleBar.Width = this.Width;
            Controls.Add(myTitleBar);

			InitializeComponent();
			BatteryCalculator();
			Timer1 = new System.Windows.Forms.Timer();
			Timer1.Interval = 10000;
			Timer1.Enabled = true;
		}

		void BatteryCalculator()
		{
			
			SYSTEM_POWER_STATUS_EX ps1 = new SYSTEM_POWER_STATUS_EX();
			SYSTEM_POWER_STATUS_EX2 ps2 = new SYSTEM_POWER_STATUS_EX2();

			Color labelcolor;
			// If the call does not return 1, the main label keeps its previous text and colour,
			// which is "Unknown" at first.
			if (Convert.ToInt32(GetSystemPowerStatusEx(ps1, false)) == 1)
			{
				int1 = string.Format("{0}", ps1.BatteryLifePercent);
				label_main.Text = int1 + " %";

				// Above 85 is light green, 51 to 85 orange, 31 to 50 orange red, and 30 or below
				// red.
				if (Conversions.ToDouble(int1) > 85)
				{
					labelcolor = Color.LightGreen;
				}
				else if (Conversions.ToDouble(int1) > 50 & Conversions.ToDouble(int1) <= 85)
				{
					labelcolor = Color.Orange;
				}
				else if (Conversions.ToDouble(int1) > 30 & Conversions.ToDouble(int1) <= 50)
				{
					labelcolor = Color.OrangeRed;
				}
				else
				{
					labelcolor = Color.Red;
				}

				label_main.BackColor = labelcolor;
				// The fill scales the space left of the image. For Width 240, image width 40 and
				// 50 percent: (240 - 21 - 40) * 0.5 = 89.5, which Math.Round makes 90. checked
				// raises an overflow instead of wrapping.
				label_main.Width = checked((int)Math.Round((this.Width - 21 - Image1.Width) * (Conversions.ToDouble(int1) / 100)));
			}

			// Read separately from the main battery, so a failure here leaves only the backup
			// label unchanged.
			if ((Convert.ToInt32(GetSystemPowerStatusEx2(ps2, Convert.ToUInt32(Marshal.SizeOf(ps2)), false)) == Marshal.SizeOf(ps2)))
			{

				int2 = string.Format("{0}", ps2.BackupBatteryLifePercent);
				label_backup.Text = int2 + " %";

				if (Conversions.ToDouble(int2) > 85)
				{
					labelcolor = Color.LightGreen;
				}
				else if (Conversions.ToDouble(int2) > 50 & Conversions.ToDouble(int2) <= 85)
				{
					labelcolor = Color.Orange;
				}
				else if (Conversions.ToDouble(int2) > 30 & Conversions.ToDouble(int2) <= 50)
				{
					labelcolor = Color.OrangeRed;
				}
				else
				{
					labelcolor = Color.Red;
				}

				label_backup.BackColor = labelcolor;
				label_backup.Width = checked((int)Math.Round((this.Width - 21 - Image1.Width) * (Conversions.ToDouble(int2) / 100)));
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Timer1 != null)
				{
					// The timer is stopped before disposal so no further tick runs
					// BatteryCalculator.
					Timer1.Enabled = false;
					Timer1.Dispose();
				}
				if (Image1 != null)
				{
					Image1.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Labels start at x 11 and y 60 or 110, one pixel inside the outlines Paint draws at x 10
		/// and y 59 or 109.
		/// </summary>
		private void InitializeComponent()
		{
            this.label_main = new System.Windows.Forms.Label();
			this.label_backup = new System.Windows.Forms.Label();
	
			//Label MAIN
            this.label_main.Font = new System.Drawing.Font("Tahoma", 7f, System.Drawing.FontStyle.Regular);
			this.label_main.Location = new System.Drawing.Point(11,60);
            this.label_main.Text = "Unknown";
            this.label_main.TextAlign = ContentAlignment.TopCenter;
	
			//Label BACKUP
            this.label_backup.Font = new System.Drawing.Font("Tahoma", 7f, System.Drawing.FontStyle.Regular);
			this.label_backup.Location = new System.Drawing.Point(11,110);
            this.label_backup.Text = "Unknown";
            this.label_backup.TextAlign = ContentAlignment.TopCenter;

			this.Controls.Add(label_backup);
			this.Controls.Add(label_main);
		}

        private void Power1_MouseDown(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void Power1_Paint(object sender, PaintEventArgs e)
        {
            // The image sits 3 pixels from the right edge. Outlines are Width - 20 - image width
            // wide, and full fills are one pixel narrower, so a 100 percent bar stays inside its
            // outline.
            e.Graphics.DrawImage(Image1, this.Width - Image1.Width - 3, myTitleBar.Height + 10);
            using (SolidBrush blackBrush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString("Main Battery:", API.FontSize2, blackBrush, 10, myTitleBar.Height + 5);
                e.Graphics.DrawString("Backup Battery:", API.FontSize2, blackBrush, 10, 84);
            }

            using (Pen blackPen = new Pen(Color.Black))
            {
                e.Graphics.DrawRectangle(blackPen, 10, 59, (this.Width - 20 - Image1.Width), 21);
                e.Graphics.DrawRectangle(blackPen, 10, 109, (this.Width - 20 - Image1.Width), 21);
            }

            using (Pen bluePen = new Pen(Color.Blue))
            {
                e.Graphics.DrawRectangle(bluePen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }
        
        private void Timer1_Tick(object sender, EventArgs e)
        {
        	BatteryCalculator();
        }
	}
	
}
