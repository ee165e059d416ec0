/*
 * Lets the user pick a skin and its wallpaper, save both to configuration files and restart the
 * program. The constructor lists the .conf files of the Art folder in the first drop menu. The
 * paint handler draws tab 1 or tab 2 and puts the matching menu on the control. Mouse presses are
 * tested against rectangles kept in API.x, xx, y and yy to apply the choice, switch tab or close.
 * The skin name is read from the first menu on every paint into TMP_img_load, which the apply step
 * and LoadWallaper then use.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace kernel
{
	public partial class Theme1 : Control
	{
		private System.Drawing.Image Image0;
		private System.Drawing.Image Image1;
		private System.Drawing.Image wallpaper;
		/// <summary>
		/// 1 shows the skin tab and 2 the wallpaper tab; only the mouse handler changes it.
		/// </summary>
		private int TAB;
		/// <summary>
		/// Counts the skins added to the first menu.
		/// </summary>
		private int i;
		/// <summary>
		/// Skin name last read from the first menu. It is refreshed on every paint, even on tab 2.
		/// </summary>
		private string TMP_img_load;
		[AccessedThroughProperty("myTitleBar")]
		private TitleBar1 _myTitleBar;
		[AccessedThroughProperty("myDropMenu")]
		private VBLibrary.DropMenu1 _myDropMenu;
		[AccessedThroughProperty("myDropMenu2")]
		private VBLibrary.DropMenu1 _myDropMenu2;
		private int _x;
		private int _y;

		private TitleBar1 myTitleBar
		{
			get
			{
				return this._myTitleBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._myTitleBar = value;
			}
		}

		private VBLibrary.DropMenu1 myDropMenu
		{
			get
			{
				return this._myDropMenu;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._myDropMenu = value;
			}
		}

		private VBLibrary.DropMenu1 myDropMenu2
		{
			get
			{
				return this._myDropMenu2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._myDropMenu2 = value;
			}
		}

		public Theme1()
		{
			this.Paint += new PaintEventHandler(this.Theme1_Paint);
			this.MouseDown += new MouseEventHandler(this.Theme1_MDown);
			this.TAB = 1;
			checked
			{
				this.i = 0;
				this.Image0 = new Bitmap(API.ARTPath + "1050.1.png");
				this.Image1 = new Bitmap(API.ARTPath + "1050.2.png");
				base.Width = this.Image0.Width;
				string title = "Theme";
				string extra1 = "";
				string extra2 = "";
				this.myTitleBar = new TitleBar1(1, 0, 0, 0, base.Width, base.Height, 1, ref title, ref extra1, ref extra2);
				base.Height = this.Image0.Height + this.myTitleBar.Height;
				base.Controls.Add(this.myTitleBar);
				// Both menus are built from the same region-10 entries, so they sit in the same
				// place; only one is on the control at a time.
				this.myDropMenu = new VBLibrary.DropMenu1(API.y[10], API.yy[10], false);
				this.myDropMenu.Location = new Point(API.x[10], API.xx[10]);
				this.myDropMenu2 = new VBLibrary.DropMenu1(API.y[10], API.yy[10], false);
				this.myDropMenu2.Location = new Point(API.x[10], API.xx[10]);
				// Only the skin menu is added here. myDropMenu2 joins when tab 2 is first painted.
				base.Controls.Add(this.myDropMenu);
				DirectoryInfo directoryInfo = new DirectoryInfo(API.AppPath + "Art\\");
				// The current skin, API.img_load without ".conf", is selected before the list is
				// filled.
				this.myDropMenu.Selectit(API.img_load.Replace(".conf", ""));
				FileInfo[] files = directoryInfo.GetFiles();
				for (int j = 0; j < files.Length; j++)
				{
					FileInfo fileInfo = files[j];
					// Names containing the other resolution are skipped. With img_res "32",
					// "Blue64.conf" is dropped and "Blue32.conf" is listed as "Blue32". Names that
					// contain neither number pass.
					if ((Operators.CompareString(API.img_res, "32", false) == 0) & (Strings.InStr(fileInfo.Name, "64", CompareMethod.Binary) != 0))
					{
						continue;
					}
					if ((Operators.CompareString(API.img_res, "64", false) == 0) & (Strings.InStr(fileInfo.Name, "32", CompareMethod.Binary) != 0))
					{
						continue;
					}
					// InStr finds ".conf" anywhere in the name, and Replace removes every
					// occurrence of it.
					if (Strings.InStr(fileInfo.Name, ".conf", CompareMethod.Binary) != 0)
					{
						string skinName = fileInfo.Name.Replace(".conf", "");
						this.myDropMenu.AddItem(ref skinName);
						this.i++;
					}
				}
			}
		}

		/// <summary>
		/// Tab 1 (Image0) chooses the skin, tab 2 (Image1) its wallpaper, shown in region 6's size
		/// below the menu. TMP_img_load follows the chosen skin.
		/// </summary>
		private void Theme1_Paint(object sender, PaintEventArgs e)
		{
			this.TMP_img_load = this.myDropMenu.Textout();
			if (this.TAB == 1)
			{
				e.Graphics.DrawImage(this.Image0, 0, this.myTitleBar.Height);
				if (!base.Controls.Contains(this.myDropMenu))
				{
					base.Controls.Add(this.myDropMenu);
				}
				return;
			}
			e.Graphics.DrawImage(this.Image1, 0, this.myTitleBar.Height);
			// The wallpaper list is rebuilt only when the second menu is not yet on the control.
			// That happens on the first paint after switching to tab 2; later paints keep the
			// user's pick.
			if (!base.Controls.Contains(this.myDropMenu2))
			{
				this.LoadWallaper(this.TMP_img_load, 0);
				base.Controls.Add(this.myDropMenu2);
			}
			// A new Bitmap is loaded from disk on every paint of tab 2. Any exception, such as
			// from a missing file, is cleared, and the preview is then simply not drawn.
			try
			{
				this.wallpaper = new Bitmap(API.AppPath + "Art\\" + this.TMP_img_load + "\\bg\\" + this.myDropMenu2.Textout());
				e.Graphics.DrawImage(this.wallpaper, new Rectangle(API.x[10], checked(API.xx[10] + API.yy[10] + 4), API.y[6], API.yy[6]), 0, 0, this.wallpaper.Width, this.wallpaper.Height, GraphicsUnit.Pixel);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Clears the second menu and lists the files of Art\&lt;tm&gt;\bg\ whose names are longer
		/// than five characters: "a.png" (5) is skipped and "sky.png" (7) is kept.
		/// </summary>
		private void LoadWallaper(string tm, int b)
		{
			this.myDropMenu2.Clear();
			DirectoryInfo directoryInfo = new DirectoryInfo(API.AppPath + "Art\\" + tm + "\\bg\\");
			checked
			{
				FileInfo[] files = directoryInfo.GetFiles();
				for (int i = 0; i < files.Length; i++)
				{
					FileInfo fileInfo = files[i];
					if (fileInfo.Name.Length <= 5)
					{
						continue;
					}
					VBLibrary.DropMenu1 wallpaperMenu = this.myDropMenu2;
					string wallpaperName = fileInfo.Name;
					wallpaperMenu.AddItem(ref wallpaperName);
					// When b is 1, every file is selected in turn, so the last one listed ends up
					// selected. Otherwise the skin's own "desktop" value (Art\<tm>.conf), with "bg\"
					// removed, is selected only while nothing is selected yet.
					if (b == 1)
					{
						this.myDropMenu2.Selectit(fileInfo.Name);
					}
					else if (Operators.CompareString(this.myDropMenu2.Textout(), "", false) == 0)
					{
						this.myDropMenu2.Selectit(API.ReadFromINI(API.AppPath + "Art\\" + tm + ".conf", "desktop").Replace("bg\\", ""));
					}
				}
			}
		}

		/// <summary>
		/// Every press closes both menus and raises the control. Regions 11, 29, 30 and 12 are then
		/// tested in that order, and the first hit handles the press. The bounds are strict, so a
		/// press exactly on a region's edge misses.
		/// </summary>
		private void Theme1_MDown(object sender, MouseEventArgs e)
		{
			this.myDropMenu.Minimize();
			this.myDropMenu2.Minimize();
			base.BringToFront();
			if ((double)e.X > (double)API.x[11] & (double)e.X < (double)API.xx[11] & (double)e.Y > (double)API.y[11] & checked((double)e.Y < (double)API.yy[11]))
			{
				// The skin is written to bin\kernel.conf before anything else.
				API.SaveToINI(API.AppPath + "bin\\kernel.conf", "Skin=" + this.TMP_img_load + ".conf");
				// When no wallpaper is selected, LoadWallaper with b 1 selects the last file
				// listed, so the desktop value is not written empty if the folder has such a file.
				if (Operators.CompareString(this.myDropMenu2.Textout(), "", false) == 0)
				{
					this.LoadWallaper(this.TMP_img_load, 1);
				}
				API.SaveToINI(API.AppPath + "Art\\" + this.TMP_img_load + ".conf", "desktop=bg\\" + this.myDropMenu2.Textout());
				// The length guard keeps Substring in range. "sky.png" gives "stt13=bg\y.png".
				if (this.myDropMenu2.Textout().Length >= 5)
				{
					API.SaveToINI(API.AppPath + "Art\\" + this.TMP_img_load + ".conf", "stt13=bg\\" + this.myDropMenu2.Textout().Substring(this.myDropMenu2.Textout().Length - 5, 5));
				}
				MessageBox.Show("SimpleOS will restart!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				string imageName = API.AppPath + "bin\\reboot.exe";
				string cmdLine = "";
				// reboot.exe is started with an empty command line, and then this process exits.
				API.CreateProcess(ref imageName, ref cmdLine, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, new byte[129], new ProcessInfo());
				Application.Exit();
				return;
			}
			if ((double)e.X > (double)API.x[29] & (double)e.X < (double)API.xx[29] & (double)e.Y > (double)API.y[29] & checked((double)e.Y < (double)API.yy[29]))
			{
				// Switching tab removes the other menu, and Invalidate brings the paint that adds
				// the needed one.
				this.TAB = 1;
				base.Controls.Remove(this.myDropMenu2);
				base.Invalidate();
				return;
			}
			if ((double)e.X > (double)API.x[30] & (double)e.X < (double)API.xx[30] & (double)e.Y > (double)API.y[30] & checked((double)e.Y < (double)API.yy[30]))
			{
				this.TAB = 2;
				base.Controls.Remove(this.myDropMenu);
				base.Invalidate();
				return;
			}
			if ((double)e.X > (double)API.x[12] & (double)e.X < (double)API.xx[12] & (double)e.Y > (double)API.y[12] & checked((double)e.Y < (double)API.yy[12]))
			{
				// Region 12 closes the panel by removing it from its parent.
				base.Parent.Controls.Remove(this);
			}
		}
	}
}
