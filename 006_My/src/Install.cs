/*
 * Writes a four-line key=value config file named kernel.conf next to the running assembly,
 * choosing a "64" or "32" skin suffix from the primary screen's width. Main creates the file with
 * Welcome=1 when it is absent or when checking it throws. When the file exists but its Skin value
 * is empty, Main rewrites it with Welcome=0 and shows a message box.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


public partial class Install
{
    public static string StreamReader;

    /// <summary>
    /// Holds "64" or "32"; Main sets it before any call to writeconf, which puts it into the Skin
    /// line.
    /// </summary>
    public static string vga;


    public static void Main()
    {

        // A working-area width of 480 gives "64"; a width of 479 gives "32".
        if (Screen.PrimaryScreen.WorkingArea.Width > 479)
        {
            vga = "64";
        }
        else
        {
            vga = "32";
        }

        try
        {
            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\kernel.conf"))
            {
                if (Operators.CompareString(ReadFromINI(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\kernel.conf", "Skin"), "", false) == 0)
                {
                    writeconf("0");
                    Interaction.MsgBox("VGA BIOS error. OS restored to default", MsgBoxStyle.OkOnly, null);
                    return;
                }
            }
            else
            {
                writeconf("1");
            }
        }
        catch (Exception ex)
        {
            // Any exception while checking the file falls back to writing a fresh config with
            // Welcome=1.
            ProjectData.SetProjectError(ex);
            writeconf("1");
            ProjectData.ClearProjectError();
        }
    }

    private static void writeconf(string t)
    {
        // CreateText replaces any existing file, so every call rewrites all four lines.
        System.IO.StreamWriter file = System.IO.File.CreateText(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\kernel.conf");
        file.WriteLine("Build=2");
        file.WriteLine("Welcome=" + t);
        file.WriteLine("Skin=default." + vga + ".conf");
        file.WriteLine("Keyboard=en\\black\\");
        file.Close();
    }
}
