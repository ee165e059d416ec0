/*
 * Declares a sealed Rewired controller template with one static template identifier and a
 * contiguous set of integer element ids from 0 to 25; ids 4 through 16 each also have a second,
 * Alt-suffixed name.
 */
using System;
using Rewired;

public sealed class ControllerTemplateLayout : Rewired.ControllerTemplate, IGamepadTemplate2, Rewired.IControllerTemplate {

	/// <summary>
	/// Static and readonly, so every instance shares this single identifier and it cannot be
	/// reassigned after type initialization.
	/// </summary>
	public static readonly System.Guid TemplateGuid;

	public const int ElementId0 = 0;
	public const int ElementId1 = 1;
	public const int ElementId2 = 2;
	public const int ElementId3 = 3;
	public const int ElementId4 = 4;
	/// <summary>
	/// Each Alt constant from 4 through 16 carries its partner's value, so both names address one
	/// element id; ElementId4Alt and ElementId4 both compile to 4.
	/// </summary>
	public const int ElementId4Alt = 4;
	public const int ElementId5 = 5;
	public const int ElementId5Alt = 5;
	public const int ElementId6 = 6;
	public const int ElementId6Alt = 6;
	public const int ElementId7 = 7;
	public const int ElementId7Alt = 7;
	public const int ElementId8 = 8;
	public const int ElementId8Alt = 8;
	public const int ElementId9 = 9;
	public const int ElementId9Alt = 9;
	public const int ElementId10 = 10;
	public const int ElementId10Alt = 10;
	public const int ElementId11 = 11;
	public const int ElementId11Alt = 11;
	public const int ElementId12 = 12;
	public const int ElementId12Alt = 12;
	public const int ElementId13 = 13;
	public const int ElementId13Alt = 13;
	public const int ElementId14 = 14;
	public const int ElementId14Alt = 14;
	public const int ElementId15 = 15;
	public const int ElementId15Alt = 15;
	public const int ElementId16 = 16;
	public const int ElementId16Alt = 16;
	public const int ElementId17 = 17;
	/// <summary>
	/// From 17 upward no Alt names exist, so each id has exactly one constant.
	/// </summary>
	public const int ElementId18 = 18;
	public const int ElementId19 = 19;
	public const int ElementId20 = 20;
	public const int ElementId21 = 21;
	public const int ElementId22 = 22;
	public const int ElementId23 = 23;
	public const int ElementId24 = 24;
	public const int ElementId25 = 25;
}
