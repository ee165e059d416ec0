/* Stand-in for the device's aygshell.dll: SHFullScreen, which shows or hides the device's own task
   bar, start icon and input-panel button. This display has none of them, so there is nothing to do. */
int SHFullScreen(void *hwnd, int state)
{
	return hwnd != 0;
}
