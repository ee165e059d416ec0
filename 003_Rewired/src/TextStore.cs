/*
 * Holds one settable string label, which stays null until assigned.
 */
using System;

public class TextStore
{
	// Properties
	public String Label { get; set; }
}
