/*
 * Event data holding a status title and summary, which callers can read but not set.
 */
using System;

public class StatusEventArgs : EventArgs
{
	public string Title { get; private set; }

	public string Summary { get; private set; }
}
