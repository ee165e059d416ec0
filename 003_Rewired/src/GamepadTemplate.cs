/*
 * Declares a sealed gamepad template on Rewired's ControllerTemplate base. Its public surface is
 * one static template Guid and a block of integer element-id constants that other code can use to
 * name elements of the template. The ids run from 0 to 76 with no gaps and no repeats, though they
 * are declared out of numeric order. The private hat, button, throttle and yoke members read no
 * fields and call no other member, so they share no state and need no particular call order. Only
 * the static constructor has a fixed moment to run: just before the type is first used.
 */
using System;
using Rewired;
/// <summary>
/// Being sealed, no other class can derive from this one or change its behaviour by overriding.
/// Every member declared here is either private or static, and implicit interface implementation
/// needs public instance members. So whatever ITemplateSource and IControllerTemplate require must
/// be met by public members of the ControllerTemplate base or by the interfaces themselves.
/// </summary>
public sealed class GamepadTemplate : ControllerTemplate, ITemplateSource, IControllerTemplate {
	/// <summary>
	/// A get-only auto-property can be assigned only in its initializer or in an instance
	/// constructor. This class declares neither, so each such property keeps the default of its
	/// interface type, null, for the object's whole lifetime.
	/// </summary>
	private IControllerTemplateHat Hat1 { get; }
	/// <summary>
	/// Accessors in this style take no arguments and touch no fields. Calling them in any order,
	/// any number of times, gives the same result, and calling them has no side effects on the
	/// object.
	/// </summary>
	private IControllerTemplateButton GetButton1() { return null; }
	private IControllerTemplateButton GetButton2() { return null; }
	private IControllerTemplateButton Button1 { get; }
	private IControllerTemplateYoke GetYoke1() { return null; }
	private IControllerTemplateButton GetButton3() { return null; }
	private IControllerTemplateButton GetButton4() { return null; }
	private IControllerTemplateThrottle GetThrottle1() { return null; }
	private IControllerTemplateButton Button2 { get; }
	private IControllerTemplateButton Button3 { get; }
	private IControllerTemplateButton GetButton5() { return null; }
	private IControllerTemplateButton GetButton6() { return null; }
	private IControllerTemplateButton GetButton7() { return null; }
	private IControllerTemplateThrottle GetThrottle2() { return null; }
	private IControllerTemplateYoke GetYoke2() { return null; }
	private IControllerTemplateButton GetButton8() { return null; }
	private IControllerTemplateButton Button4 { get; }
	private IControllerTemplateButton GetButton9() { return null; }
	private IControllerTemplateButton Button5 { get; }
	private IControllerTemplateButton Button6 { get; }
	private IControllerTemplateButton GetButton10() { return null; }
	private IControllerTemplateButton Button7 { get; }
	private IControllerTemplateThrottle GetThrottle3() { return null; }
	private IControllerTemplateButton GetButton11() { return null; }
	private IControllerTemplateThrottle GetThrottle4() { return null; }
	private IControllerTemplateButton GetButton12() { return null; }
	private IControllerTemplateButton Button8 { get; }
	private IControllerTemplateButton Button9 { get; }
	private IControllerTemplateThrottle Throttle1 { get; }
	private IControllerTemplateButton GetButton13() { return null; }
	private IControllerTemplateButton Button10 { get; }
	private IControllerTemplateButton GetButton14() { return null; }
	private IControllerTemplateButton GetButton15() { return null; }
	private IControllerTemplateButton GetButton16() { return null; }
	private IControllerTemplateButton Button11 { get; }
	private IControllerTemplateButton GetButton17() { return null; }
	private IControllerTemplateButton GetButton18() { return null; }
	private IControllerTemplateButton GetButton19() { return null; }
	private IControllerTemplateButton GetButton20() { return null; }
	private IControllerTemplateThrottle GetThrottle5() { return null; }
	private IControllerTemplateButton GetButton21() { return null; }
	private IControllerTemplateButton GetButton22() { return null; }
	private IControllerTemplateThrottle GetThrottle6() { return null; }
	private IControllerTemplateButton GetButton23() { return null; }
	private IControllerTemplateButton Button12 { get; }
	private IControllerTemplateButton GetButton24() { return null; }
	private IControllerTemplateButton GetButton25() { return null; }
	private IControllerTemplateButton Button13 { get; }
	private IControllerTemplateButton GetButton26() { return null; }
	private IControllerTemplateButton GetButton27() { return null; }
	private IControllerTemplateButton Button14 { get; }
	private IControllerTemplateButton Button15 { get; }
	private IControllerTemplateButton GetButton28() { return null; }
	private IControllerTemplateButton GetButton29() { return null; }
	private IControllerTemplateThrottle Throttle2 { get; }
	private IControllerTemplateButton Button16 { get; }
	private IControllerTemplateButton Button17 { get; }
	private IControllerTemplateButton Button18 { get; }
	private IControllerTemplateButton GetButton30() { return null; }
	private IControllerTemplateButton GetButton31() { return null; }
	private IControllerTemplateButton GetButton32() { return null; }
	private IControllerTemplateThrottle GetThrottle7() { return null; }
	private IControllerTemplateButton Button19 { get; }
	private IControllerTemplateButton GetButton33() { return null; }
	private IControllerTemplateYoke GetYoke3() { return null; }
	private IControllerTemplateButton GetButton34() { return null; }
	private IControllerTemplateButton GetButton35() { return null; }
	private IControllerTemplateButton GetButton36() { return null; }
	private IControllerTemplateButton GetButton37() { return null; }
	private IControllerTemplateButton Button20 { get; }
	private IControllerTemplateButton Button21 { get; }
	private IControllerTemplateHat Hat2 { get; }
	private IControllerTemplateButton GetButton38() { return null; }
	private IControllerTemplateThrottle Throttle3 { get; }
	private IControllerTemplateButton GetButton39() { return null; }
	private IControllerTemplateButton Button22 { get; }
	private IControllerTemplateButton GetButton40() { return null; }
	private IControllerTemplateButton GetButton41() { return null; }
	private IControllerTemplateButton GetButton42() { return null; }
	private IControllerTemplateButton GetButton43() { return null; }
	private IControllerTemplateButton GetButton44() { return null; }
	private IControllerTemplateButton GetButton45() { return null; }
	private IControllerTemplateButton GetButton46() { return null; }
	private IControllerTemplateThrottle Throttle4 { get; }
	private IControllerTemplateThrottle GetThrottle8() { return null; }
	private IControllerTemplateButton Button23 { get; }
	private IControllerTemplateButton Button24 { get; }
	private IControllerTemplateButton GetButton47() { return null; }
	private IControllerTemplateButton Button25 { get; }
	private IControllerTemplateButton GetButton48() { return null; }
	private IControllerTemplateButton GetButton49() { return null; }
	private IControllerTemplateButton GetButton50() { return null; }
	private IControllerTemplateButton Button26 { get; }
	private IControllerTemplateButton Button27 { get; }
	private IControllerTemplateButton Button28 { get; }
	private IControllerTemplateButton GetButton51() { return null; }
	private IControllerTemplateButton Button29 { get; }
	private IControllerTemplateButton Button30 { get; }
	private IControllerTemplateButton GetButton52() { return null; }
	private IControllerTemplateThrottle GetThrottle9() { return null; }
	private IControllerTemplateButton GetButton53() { return null; }
	private IControllerTemplateButton Button31 { get; }
	private IControllerTemplateButton GetButton54() { return null; }
	private IControllerTemplateButton GetButton55() { return null; }
	private IControllerTemplateButton GetButton56() { return null; }
	private IControllerTemplateButton GetButton57() { return null; }
	private IControllerTemplateButton Button32 { get; }
	private IControllerTemplateThrottle Throttle5 { get; }
	private IControllerTemplateHat GetHat1() { return null; }
	private IControllerTemplateButton Button33 { get; }
	private IControllerTemplateThrottle GetThrottle10() { return null; }
	private IControllerTemplateButton GetButton58() { return null; }
	private IControllerTemplateButton GetButton59() { return null; }
	private IControllerTemplateButton GetButton60() { return null; }
	private IControllerTemplateButton Button34 { get; }
	private IControllerTemplateThrottle GetThrottle11() { return null; }
	private IControllerTemplateButton Button35 { get; }
	private IControllerTemplateButton GetButton61() { return null; }
	private IControllerTemplateButton Button36 { get; }
	private IControllerTemplateButton GetButton62() { return null; }
	private IControllerTemplateYoke Yoke1 { get; }
	private IControllerTemplateButton GetButton63() { return null; }
	private IControllerTemplateButton GetButton64() { return null; }
	private IControllerTemplateButton GetButton65() { return null; }
	/// <summary>
	/// An explicit static constructor, even an empty one, stops the runtime from marking the type
	/// beforefieldinit. Static field setup then happens exactly when the type is first used, rather
	/// than at a time the runtime chooses. Reading one of the const ids below does not count as
	/// using the type, because const values are copied into the calling code.
	/// </summary>
	static GamepadTemplate() { }
	private IControllerTemplateButton Button37 { get; }
	private IControllerTemplateButton Button38 { get; }
	private IControllerTemplateButton GetButton66() { return null; }
	private IControllerTemplateButton Button39 { get; }
	private IControllerTemplateThrottle GetThrottle12() { return null; }
	private IControllerTemplateButton GetButton67() { return null; }
	private IControllerTemplateButton GetButton68() { return null; }
	private IControllerTemplateButton Button40 { get; }
	private IControllerTemplateButton GetButton69() { return null; }
	private IControllerTemplateButton GetButton70() { return null; }
	private IControllerTemplateButton GetButton71() { return null; }
	private IControllerTemplateButton GetButton72() { return null; }
	private IControllerTemplateButton Button41 { get; }
	private IControllerTemplateButton GetButton73() { return null; }
	/// <summary>
	/// As a static readonly field, this can be set only by a field initializer or by the static
	/// constructor, and it holds one shared value for all instances. Unlike the consts below, it is
	/// read at run time. A change to its value reaches callers without recompiling them.
	/// </summary>
	public static readonly Guid TemplateGuid;
	/// <summary>
	/// Each id is a const, so the compiler copies its literal value into every assembly that
	/// references it. For example, code built against ElementId59 holds the number 59 itself. It
	/// keeps using 59 even if this declaration is later edited, until that code is recompiled.
	/// Because of this, the numbers behave as a fixed contract and should not be renumbered.
	/// </summary>
	public const int ElementId0 = 0;
	public const int ElementId1 = 1;
	/// <summary>
	/// Declaration order jumps here, from 0 and 1 to 59 and 60 and back to 2. Const order has no
	/// effect, since each name is bound only to its own literal, and every name's value matches the
	/// number in its name.
	/// </summary>
	public const int ElementId59 = 59;
	public const int ElementId60 = 60;
	public const int ElementId2 = 2;
	/// <summary>
	/// Ids 64 to 68 are interleaved with 2 to 6 over the next lines. A maintainer scanning for a
	/// free value should check the whole block, not just the neighbouring lines.
	/// </summary>
	public const int ElementId64 = 64;
	public const int ElementId3 = 3;
	public const int ElementId65 = 65;
	public const int ElementId4 = 4;
	public const int ElementId66 = 66;
	public const int ElementId5 = 5;
	public const int ElementId67 = 67;
	public const int ElementId6 = 6;
	public const int ElementId68 = 68;
	public const int ElementId7 = 7;
	public const int ElementId8 = 8;
	public const int ElementId9 = 9;
	public const int ElementId10 = 10;
	public const int ElementId11 = 11;
	public const int ElementId12 = 12;
	public const int ElementId13 = 13;
	public const int ElementId14 = 14;
	public const int ElementId15 = 15;
	public const int ElementId16 = 16;
	public const int ElementId17 = 17;
	public const int ElementId18 = 18;
	public const int ElementId19 = 19;
	public const int ElementId20 = 20;
	public const int ElementId21 = 21;
	public const int ElementId22 = 22;
	public const int ElementId23 = 23;
	public const int ElementId24 = 24;
	public const int ElementId25 = 25;
	public const int ElementId26 = 26;
	/// <summary>
	/// Ids 53 to 58 are declared between 26 and 27, so the block of 27 to 52 that follows is not
	/// the end of the numbering.
	/// </summary>
	public const int ElementId53 = 53;
	public const int ElementId54 = 54;
	public const int ElementId55 = 55;
	public const int ElementId56 = 56;
	public const int ElementId57 = 57;
	public const int ElementId58 = 58;
	public const int ElementId27 = 27;
	public const int ElementId28 = 28;
	public const int ElementId29 = 29;
	public const int ElementId30 = 30;
	public const int ElementId31 = 31;
	public const int ElementId32 = 32;
	public const int ElementId33 = 33;
	public const int ElementId34 = 34;
	public const int ElementId35 = 35;
	public const int ElementId36 = 36;
	public const int ElementId37 = 37;
	public const int ElementId38 = 38;
	public const int ElementId39 = 39;
	public const int ElementId40 = 40;
	public const int ElementId41 = 41;
	public const int ElementId42 = 42;
	public const int ElementId43 = 43;
	public const int ElementId44 = 44;
	public const int ElementId45 = 45;
	public const int ElementId46 = 46;
	public const int ElementId47 = 47;
	public const int ElementId48 = 48;
	public const int ElementId49 = 49;
	public const int ElementId50 = 50;
	public const int ElementId51 = 51;
	public const int ElementId52 = 52;
	/// <summary>
	/// Ids 61 to 63 close the gap left between 60 and 64. With them, every value from 0 through 68
	/// appears exactly once.
	/// </summary>
	public const int ElementId61 = 61;
	public const int ElementId62 = 62;
	public const int ElementId63 = 63;
	/// <summary>
	/// Ids 69 to 76 finish the range, so 76 is the highest id. Any array indexed directly by these
	/// ids must have length 77 to hold index 76, and a new id would need the next free value, 77,
	/// to avoid colliding with an existing one.
	/// </summary>
	public const int ElementId69 = 69;
	public const int ElementId70 = 70;
	public const int ElementId71 = 71;
	public const int ElementId72 = 72;
	public const int ElementId73 = 73;
	public const int ElementId74 = 74;
	public const int ElementId75 = 75;
	public const int ElementId76 = 76;
}
