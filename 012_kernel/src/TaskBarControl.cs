/*
 * Controls the shell taskbar and the Start and input-panel buttons through native calls. The
 * taskbar is found by its window class, then disabled with EnableWindow and hidden with
 * SHFullScreen. The Start and input-panel buttons are toggled with SHFullScreen on whatever window
 * is in the foreground when called. The public methods discard every native result.
 */
using System;
using System.Runtime.InteropServices;

namespace kernel
{
public class TaskBarControl
{
    #region Constants
    /// <summary>
    /// Each value is passed alone as the dwState flag of SHFullScreen; show and hide flags form
    /// pairs for the taskbar, the Start icon and the input-panel button.
    /// </summary>
    private const int SHFS_SHOWSTARTICON = 0x10;
    private const int SHFS_HIDESTARTICON = 0x20;
    private const int SHFS_HIDESIPBUTTON = 0x8;
    private const int SHFS_SHOWSIPBUTTON = 0x4;
    private const int SHFS_SHOWTASKBAR = 0x1;
    private const int SHFS_HIDETASKBAR = 0x2; 
    #endregion

    #region Functions

    [DllImport("coredll.dll", SetLastError=true)]
    static extern IntPtr GetForegroundWindow();
    [DllImport("aygshell.dll", SetLastError=true)]
    static extern bool SHFullScreen(IntPtr hwndRequester, int dwState);
    [DllImport("coredll.dll")]
    static extern bool EnableWindow(IntPtr hwnd, bool bEnable);
    [DllImport("coredll.dll")]
    static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    #endregion

    public TaskBarControl()
    {
    }


    /// <summary>
    /// Returns true when no taskbar window exists, and otherwise EnableWindow's own result.
    /// </summary>
    public static bool SetTaskBarEnabled(bool bEnabled)
    {
        IntPtr hwnd = FindWindow("HHTaskBar", null);
        if (!hwnd.Equals(IntPtr.Zero))
        {
            if (bEnabled)
                return EnableWindow(hwnd, true);
            else 
                return EnableWindow(hwnd, false);            
        }
        return true;
    }

    /// <summary>
    /// Unlike SetTaskBarEnabled, this reports false when the taskbar window is not found.
    /// </summary>
    static bool SetTaskbarVisible(bool visible)
    {
        IntPtr hwnd = FindWindow("HHTaskBar", null);
        if (!hwnd.Equals(IntPtr.Zero))
        {
            if (visible)
            {
                return SHFullScreen(hwnd, TaskBarControl.SHFS_SHOWTASKBAR);
            }
            else
            {
                return SHFullScreen(hwnd, TaskBarControl.SHFS_HIDETASKBAR);
            }
        }
        return false;
    }
    
    static bool SetStartButtonVisible(bool visible)
    {
        // Acts on the foreground window, so the caller's window must be in front for the Start
        // icon change to apply to it.
        IntPtr hwnd = TaskBarControl.GetForegroundWindow();
        if (!hwnd.Equals(IntPtr.Zero))
        {
            if (visible)
            {
                return SHFullScreen(hwnd, SHFS_SHOWSTARTICON);
            }
            else
            {
                return SHFullScreen(hwnd, SHFS_HIDESTARTICON);
            }
        }
        return false;
    }
    static bool SetSIPVisible(bool visible)
    {
        IntPtr hwnd = TaskBarControl.GetForegroundWindow();
        if (!hwnd.Equals(IntPtr.Zero))
        {
            if (visible)
            {
                return SHFullScreen(hwnd, TaskBarControl.SHFS_SHOWSIPBUTTON);
            }
            else
            {
                return SHFullScreen(hwnd, TaskBarControl.SHFS_HIDESIPBUTTON);
            }
        }
        return false;
    }

    public static void ShowTaskBar()
    {
        // The taskbar is enabled before it is shown here, and HideTaskBar hides it before
        // disabling it, so it is never visible while disabled.
        TaskBarControl.SetTaskBarEnabled(true);
        TaskBarControl.SetTaskbarVisible(true);
    }
    
    public static void HideTaskBar()
    {
        TaskBarControl.SetTaskbarVisible(false);
        TaskBarControl.SetTaskBarEnabled(false);
    }
  
    public static void ShowSIP()
    {
        TaskBarControl.SetSIPVisible(true);
    }
    
    public static void HideSIP()
    {
        TaskBarControl.SetSIPVisible(false);
    }

    public static void HideStartButton()
    {
        TaskBarControl.SetStartButtonVisible(false);    
    }
    
    public static void ShowStartButton()
    {
        TaskBarControl.SetStartButtonVisible(true);   
    }
}
}
