/*
 * Shows a full-screen boot screen whose timer advances a progress bar and, when it is full,
 * launches kernel.exe from the bin folder and exits. The constructor first moves .ipkg packages
 * into bin. If either runtime DLL exists, it then starts bios.vga, replays the .uninstall lists
 * and starts SimpleOS.ipkg; otherwise it stops the timer and shows Setup1 modally. Both paths then
 * write three registry values. Timer ticks at value 10 launch the other packages and at 95 delete
 * every package from bin, and all launches share one ProcessInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using SimpleOS;
using OpenNETCF.Win32;
using System.Runtime.InteropServices;
namespace SimpleOS
{
	public class Form1 : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.ProgressBar ProgressBar1;
		internal System.Windows.Forms.Label lblDev;
		internal System.Windows.Forms.Timer Timer2;
		internal System.Windows.Forms.PictureBox PictureBox1;
		/// <summary>
		/// Reused for each key opened in the constructor and closed after every write.
		/// </summary>
		private OpenNETCF.Win32.RegistryKey registryKey;

		[DllImport("coredll.Dll", EntryPoint="CreateProcess", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int CreateProcess(string
			strImageName, string strCmdLine,
			IntPtr pProcessAttributes,
			IntPtr pThreadAttributes,
			int bInheritsHandle,
			int dwCreationFlags,
			IntPtr pEnvironment, IntPtr pCurrentDir,
			byte[] bArray, ProcessInfo oProc);
		/// <summary>
		/// Shared by every CreateProcess call, so after each launch it holds only that latest
		/// process's fields.
		/// </summary>
		private ProcessInfo pi=new ProcessInfo();
		/// <summary>
		/// The bin folder under the executable's directory, with a trailing backslash; it is set in
		/// the constructor, before the message loop runs any timer tick.
		/// </summary>
		public string apppath;
		public Form1()
		{
			this.WindowState=System.Windows.Forms.FormWindowState.Maximized;
			this.FormBorderStyle=FormBorderStyle.None;
			this.ControlBox=false;
			this.Menu=null;
			int z=0;
			InitializeComponent();
			// Keeps the label 15 pixels above the bottom edge of the screen at any resolution.
			lblDev.Top=Screen.PrimaryScreen.Bounds.Height-15;
			DirectoryInfo finfo=new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\");
			foreach(FileInfo fil in finfo.GetFiles())
			{
				// Matches any name containing .ipkg; a failed move, for example when bin already
				// has that name, is silently skipped.
				if(fil.Name.IndexOf(".ipkg")!=-1)
				{
					try
					{
						System.IO.File.Move(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\"+fil.Name,Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\bin\\"+fil.Name);
					}
					catch(Exception)
					{

					}
				}
			}
			apppath=Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\bin\\";
			// The single | evaluates both checks; either runtime DLL being present selects the
			// normal boot path.
			if(System.IO.File.Exists("\\Windows\\MSCOREE2_0.dll")|System.IO.File.Exists("\\Windows\\MSCOREE3_5.dll"))
			{
				try
				{
					CreateProcess(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\bin\\bios.vga","",IntPtr.Zero,IntPtr.Zero,0,0,IntPtr.Zero,IntPtr.Zero,new byte[128],pi);
				}
				catch(Exception)
				{}
                
				string[] oFiles=System.IO.Directory.GetFileSystemEntries(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\bin\\","*.uninstall");
				for(z=0;z<oFiles.Length;z++)
				{
					// Each line of an .uninstall file is a path, and this first pass deletes those
					// files; the final null from ReadLine makes File.Delete throw, which the catch
					// absorbs.
					FileStream oFile=new System.IO.FileStream(oFiles[z],FileMode.Open,FileAccess.ReadWrite);
					StreamReader oReader=new StreamReader(oFile);
					string strLine="_";
					while(strLine!=null)
					{
						strLine=oReader.ReadLine();
						try
						{
							System.IO.File.Delete(strLine);
						}
						catch(Exception)
						{
						}
					} 
					oReader.Close();
					oFile.Close();
					// Reopened to read from the start; this second pass deletes each path's parent
					// directory, which only succeeds once it is empty, so the files must be
					// removed first.
					oFile=new System.IO.FileStream(oFiles[z],FileMode.Open,FileAccess.ReadWrite);
					oReader=new StreamReader(oFile);
					strLine="_";
					while(strLine!=null)
					{
						strLine=oReader.ReadLine();
						try
						{
							System.IO.Directory.Delete(Path.GetDirectoryName(strLine));
						}
						catch(Exception)
						{
						}
					}
					oReader.Close();
					oFile.Close();
					// Deleting the list keeps it from being replayed on the next boot.
					System.IO.File.Delete(oFiles[z]);
				}
				if(System.IO.File.Exists(apppath+"SimpleOS.ipkg"))
					CreateProcess(apppath+"SimpleOS.ipkg","",IntPtr.Zero,IntPtr.Zero,0,0,IntPtr.Zero,IntPtr.Zero,new byte[256],pi);
				
			}
			else
			{
				// Stopping the timer keeps the progress bar from reaching the kernel launch while
				// the modal setup dialog is open.
				this.Timer2.Enabled=false;
				Setup1 setup=new Setup1();
				setup.ShowDialog();
			}
			// Runs after either branch, including after the setup dialog closes.
			registryKey=OpenNETCF.Win32.Registry.LocalMachine.CreateSubKey(@"Security\Policies");
			registryKey.SetValue("Policies","1");
			registryKey.Close();
			registryKey=OpenNETCF.Win32.Registry.LocalMachine.CreateSubKey(@"drivers\sdcard\clientdrivers\MMC_class");
			registryKey.SetValue("BlockTransferSize","512");
			registryKey.Close();
			registryKey=OpenNETCF.Win32.Registry.LocalMachine.CreateSubKey(@"drivers\sdcard\clientdrivers\SDMemory_class");
			registryKey.SetValue("BlockTransferSize","512");
			registryKey.Close();
		
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.ClientSize = new System.Drawing.Size(480, 640);
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblDev = new System.Windows.Forms.Label();
			this.Timer2 = new System.Windows.Forms.Timer();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.ProgressBar1.Location = new System.Drawing.Point(8, 288);
			this.ProgressBar1.Size = new System.Drawing.Size(185, 14);
			this.lblDev.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular);
			this.lblDev.ForeColor = System.Drawing.Color.FromArgb((System.Byte)64, (System.Byte)64, (System.Byte)64);
			this.lblDev.Location = new System.Drawing.Point(8, 304);
			this.lblDev.Size = new System.Drawing.Size(186, 16);
			this.lblDev.Text = "Developed by: galviZo Design Studios";
			this.Timer2.Enabled = true;
			this.Timer2.Interval = 40;
			this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
			this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
			this.PictureBox1.Location = new System.Drawing.Point(20, 0);
			this.PictureBox1.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.lblDev);
			this.Controls.Add(this.ProgressBar1);
			this.Controls.Add(this.PictureBox1);
			this.Text = "Booting ...";
		}
		#endregion

		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Timer2_Tick(object sender, System.EventArgs e)
		{
			// With the 40 ms interval and a maximum of 100, about 100 ticks reach the launch
			// branch, stretched by any package launches.
			if(ProgressBar1.Value!=ProgressBar1.Maximum)
			{
				ProgressBar1.Value+=1;
				this.Refresh();

			}
			else if(ProgressBar1.Value==ProgressBar1.Maximum)
			{
				CreateProcess(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\bin\\kernel.exe","",IntPtr.Zero,IntPtr.Zero,0,0,IntPtr.Zero,IntPtr.Zero,new byte[128],pi);
				Application.Exit();				
			}
			int z=0;
			if(ProgressBar1.Value==10)
			{
				string[] oFiles=System.IO.Directory.GetFileSystemEntries(this.apppath,"*.ipkg");

				for(z=0;z<oFiles.Length;z++)
				{
					try
					{
						// Exact string comparison against the full path, so SimpleOS.ipkg, already
						// started by the constructor, is not launched again.
						if(oFiles[z]!=this.apppath+"SimpleOS.ipkg")
						{
							CreateProcess(oFiles[z],"",IntPtr.Zero,IntPtr.Zero,0,0,IntPtr.Zero,IntPtr.Zero,new byte[256],pi);
							// Each launch slows later ticks by 200 ms: three packages move the
							// interval from 40 to 640 ms.
							Timer2.Interval=Timer2.Interval+200;
						}
					}
					catch(Exception)
					{}
				}
			}
			if(ProgressBar1.Value==95)
			{
				string[] oFiles=System.IO.Directory.GetFileSystemEntries(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\bin\\","*.ipkg");
				int value=1;
				for(z=0;z<oFiles.Length;z++)
				{
					value=1;
					// Ticks stay off while each file is retried until its deletion succeeds;
					// setting Normal attributes first clears read-only.
					Timer2.Enabled=false;
					while(value==1)
					{
						try
						{	
							value=0;
							System.IO.File.SetAttributes(oFiles[z],FileAttributes.Normal);
							System.IO.File.Delete(oFiles[z]); 
						}
						catch(Exception)
						{	
							value=1;
						}
					}
					Timer2.Enabled=true;
				}
			}
		}
	}
	[StructLayout(LayoutKind.Sequential)]
	public class ProcessInfo
	{
		public int Process=0;
		public int Thread=0;
		public int ProcessID=0;
		public int ThreadID=0;
	}
}
