/*
 * Declares a joystick controller template that extends IControllerTemplate with 88 get-only
 * properties. Each property returns one typed element interface: 63 buttons, 11 axes, one stick,
 * three thumbsticks, eight hats and two throttles. Numbering restarts for each element type, so
 * JoystickButton01, JoystickAxis01 and JoystickHat01 are separate members with no shared index.
 * Within a type the numbers rise in declaration order, but the types are interleaved: buttons and
 * axes each come in two runs, and thumbsticks and hats resume after the throttles. Callers reach
 * an element by property name only, since no member declared here offers indexed access.
 */
using Il2CppDummyDll;
using Rewired;

/// <summary>
/// An implementing class must supply every getter below plus whatever IControllerTemplate requires.
/// None has a body here, so omitting one is a compile error.
/// </summary>
[Token(Token = "0x20003D8")]
public interface IJoystickTemplate : IControllerTemplate
{
    /// <summary>
    /// First button run, JoystickButton01 through JoystickButton54, all typed
    /// IControllerTemplateButton. There is no setter, so code holding an IJoystickTemplate cannot
    /// replace an element; it only reads the reference the implementer returns.
    /// </summary>
    [Token(Token = "0x17000331")]
    IControllerTemplateButton JoystickButton01 { [Token(Token = "0x6008CF6")] get; }
    [Token(Token = "0x17000332")]
    IControllerTemplateButton JoystickButton02 { [Token(Token = "0x6008CF7")] get; }
    [Token(Token = "0x17000333")]
    IControllerTemplateButton JoystickButton03 { [Token(Token = "0x6008CF8")] get; }
    [Token(Token = "0x17000334")]
    IControllerTemplateButton JoystickButton04 { [Token(Token = "0x6008CF9")] get; }
    [Token(Token = "0x17000335")]
    IControllerTemplateButton JoystickButton05 { [Token(Token = "0x6008CFA")] get; }
    [Token(Token = "0x17000336")]
    IControllerTemplateButton JoystickButton06 { [Token(Token = "0x6008CFB")] get; }
    [Token(Token = "0x17000337")]
    IControllerTemplateButton JoystickButton07 { [Token(Token = "0x6008CFC")] get; }
    [Token(Token = "0x17000338")]
    IControllerTemplateButton JoystickButton08 { [Token(Token = "0x6008CFD")] get; }
    [Token(Token = "0x17000339")]
    IControllerTemplateButton JoystickButton09 { [Token(Token = "0x6008CFE")] get; }
    [Token(Token = "0x1700033A")]
    IControllerTemplateButton JoystickButton10 { [Token(Token = "0x6008CFF")] get; }
    [Token(Token = "0x1700033B")]
    IControllerTemplateButton JoystickButton11 { [Token(Token = "0x6008D00")] get; }
    [Token(Token = "0x1700033C")]
    IControllerTemplateButton JoystickButton12 { [Token(Token = "0x6008D01")] get; }
    [Token(Token = "0x1700033D")]
    IControllerTemplateButton JoystickButton13 { [Token(Token = "0x6008D02")] get; }
    [Token(Token = "0x1700033E")]
    IControllerTemplateButton JoystickButton14 { [Token(Token = "0x6008D03")] get; }
    [Token(Token = "0x1700033F")]
    IControllerTemplateButton JoystickButton15 { [Token(Token = "0x6008D04")] get; }
    [Token(Token = "0x17000340")]
    IControllerTemplateButton JoystickButton16 { [Token(Token = "0x6008D05")] get; }
    [Token(Token = "0x17000341")]
    IControllerTemplateButton JoystickButton17 { [Token(Token = "0x6008D06")] get; }
    [Token(Token = "0x17000342")]
    IControllerTemplateButton JoystickButton18 { [Token(Token = "0x6008D07")] get; }
    [Token(Token = "0x17000343")]
    IControllerTemplateButton JoystickButton19 { [Token(Token = "0x6008D08")] get; }
    [Token(Token = "0x17000344")]
    IControllerTemplateButton JoystickButton20 { [Token(Token = "0x6008D09")] get; }
    [Token(Token = "0x17000345")]
    IControllerTemplateButton JoystickButton21 { [Token(Token = "0x6008D0A")] get; }
    [Token(Token = "0x17000346")]
    IControllerTemplateButton JoystickButton22 { [Token(Token = "0x6008D0B")] get; }
    [Token(Token = "0x17000347")]
    IControllerTemplateButton JoystickButton23 { [Token(Token = "0x6008D0C")] get; }
    [Token(Token = "0x17000348")]
    IControllerTemplateButton JoystickButton24 { [Token(Token = "0x6008D0D")] get; }
    [Token(Token = "0x17000349")]
    IControllerTemplateButton JoystickButton25 { [Token(Token = "0x6008D0E")] get; }
    [Token(Token = "0x1700034A")]
    IControllerTemplateButton JoystickButton26 { [Token(Token = "0x6008D0F")] get; }
    /// <summary>
    /// Button numbers are one-based and padded to two digits, so the 27th button is
    /// JoystickButton27. Because 63 is the highest number, every button name has the same length
    /// and sorts as text in numeric order.
    /// </summary>
    [Token(Token = "0x1700034B")]
    IControllerTemplateButton JoystickButton27 { [Token(Token = "0x6008D10")] get; }
    [Token(Token = "0x1700034C")]
    IControllerTemplateButton JoystickButton28 { [Token(Token = "0x6008D11")] get; }
    [Token(Token = "0x1700034D")]
    IControllerTemplateButton JoystickButton29 { [Token(Token = "0x6008D12")] get; }
    [Token(Token = "0x1700034E")]
    IControllerTemplateButton JoystickButton30 { [Token(Token = "0x6008D13")] get; }
    [Token(Token = "0x1700034F")]
    IControllerTemplateButton JoystickButton31 { [Token(Token = "0x6008D14")] get; }
    [Token(Token = "0x17000350")]
    IControllerTemplateButton JoystickButton32 { [Token(Token = "0x6008D15")] get; }
    [Token(Token = "0x17000351")]
    IControllerTemplateButton JoystickButton33 { [Token(Token = "0x6008D16")] get; }
    [Token(Token = "0x17000352")]
    IControllerTemplateButton JoystickButton34 { [Token(Token = "0x6008D17")] get; }
    [Token(Token = "0x17000353")]
    IControllerTemplateButton JoystickButton35 { [Token(Token = "0x6008D18")] get; }
    [Token(Token = "0x17000354")]
    IControllerTemplateButton JoystickButton36 { [Token(Token = "0x6008D19")] get; }
    [Token(Token = "0x17000355")]
    IControllerTemplateButton JoystickButton37 { [Token(Token = "0x6008D1A")] get; }
    [Token(Token = "0x17000356")]
    IControllerTemplateButton JoystickButton38 { [Token(Token = "0x6008D1B")] get; }
    [Token(Token = "0x17000357")]
    IControllerTemplateButton JoystickButton39 { [Token(Token = "0x6008D1C")] get; }
    [Token(Token = "0x17000358")]
    IControllerTemplateButton JoystickButton40 { [Token(Token = "0x6008D1D")] get; }
    [Token(Token = "0x17000359")]
    IControllerTemplateButton JoystickButton41 { [Token(Token = "0x6008D1E")] get; }
    [Token(Token = "0x1700035A")]
    IControllerTemplateButton JoystickButton42 { [Token(Token = "0x6008D1F")] get; }
    [Token(Token = "0x1700035B")]
    IControllerTemplateButton JoystickButton43 { [Token(Token = "0x6008D20")] get; }
    [Token(Token = "0x1700035C")]
    IControllerTemplateButton JoystickButton44 { [Token(Token = "0x6008D21")] get; }
    [Token(Token = "0x1700035D")]
    IControllerTemplateButton JoystickButton45 { [Token(Token = "0x6008D22")] get; }
    [Token(Token = "0x1700035E")]
    IControllerTemplateButton JoystickButton46 { [Token(Token = "0x6008D23")] get; }
    [Token(Token = "0x1700035F")]
    IControllerTemplateButton JoystickButton47 { [Token(Token = "0x6008D24")] get; }
    [Token(Token = "0x17000360")]
    IControllerTemplateButton JoystickButton48 { [Token(Token = "0x6008D25")] get; }
    [Token(Token = "0x17000361")]
    IControllerTemplateButton JoystickButton49 { [Token(Token = "0x6008D26")] get; }
    [Token(Token = "0x17000362")]
    IControllerTemplateButton JoystickButton50 { [Token(Token = "0x6008D27")] get; }
    [Token(Token = "0x17000363")]
    IControllerTemplateButton JoystickButton51 { [Token(Token = "0x6008D28")] get; }
    [Token(Token = "0x17000364")]
    IControllerTemplateButton JoystickButton52 { [Token(Token = "0x6008D29")] get; }
    [Token(Token = "0x17000365")]
    IControllerTemplateButton JoystickButton53 { [Token(Token = "0x6008D2A")] get; }
    /// <summary>
    /// JoystickButton54 ends the first button run; JoystickButton55 appears only after the eight
    /// axes below.
    /// </summary>
    [Token(Token = "0x17000366")]
    IControllerTemplateButton JoystickButton54 { [Token(Token = "0x6008D2B")] get; }
    /// <summary>
    /// First axis run, JoystickAxis01 to JoystickAxis08, typed IControllerTemplateAxis. The axes
    /// are split 8 here plus 3 later, for 11 in total.
    /// </summary>
    [Token(Token = "0x17000367")]
    IControllerTemplateAxis JoystickAxis01 { [Token(Token = "0x6008D2C")] get; }
    [Token(Token = "0x17000368")]
    IControllerTemplateAxis JoystickAxis02 { [Token(Token = "0x6008D2D")] get; }
    [Token(Token = "0x17000369")]
    IControllerTemplateAxis JoystickAxis03 { [Token(Token = "0x6008D2E")] get; }
    [Token(Token = "0x1700036A")]
    IControllerTemplateAxis JoystickAxis04 { [Token(Token = "0x6008D2F")] get; }
    [Token(Token = "0x1700036B")]
    IControllerTemplateAxis JoystickAxis05 { [Token(Token = "0x6008D30")] get; }
    [Token(Token = "0x1700036C")]
    IControllerTemplateAxis JoystickAxis06 { [Token(Token = "0x6008D31")] get; }
    [Token(Token = "0x1700036D")]
    IControllerTemplateAxis JoystickAxis07 { [Token(Token = "0x6008D32")] get; }
    [Token(Token = "0x1700036E")]
    IControllerTemplateAxis JoystickAxis08 { [Token(Token = "0x6008D33")] get; }
    /// <summary>
    /// Second button run, JoystickButton55 through JoystickButton63, adds nine buttons with no gap
    /// in numbering, giving 54 + 9 = 63 buttons overall.
    /// </summary>
    [Token(Token = "0x1700036F")]
    IControllerTemplateButton JoystickButton55 { [Token(Token = "0x6008D34")] get; }
    [Token(Token = "0x17000370")]
    IControllerTemplateButton JoystickButton56 { [Token(Token = "0x6008D35")] get; }
    [Token(Token = "0x17000371")]
    IControllerTemplateButton JoystickButton57 { [Token(Token = "0x6008D36")] get; }
    [Token(Token = "0x17000372")]
    IControllerTemplateButton JoystickButton58 { [Token(Token = "0x6008D37")] get; }
    [Token(Token = "0x17000373")]
    IControllerTemplateButton JoystickButton59 { [Token(Token = "0x6008D38")] get; }
    [Token(Token = "0x17000374")]
    IControllerTemplateButton JoystickButton60 { [Token(Token = "0x6008D39")] get; }
    [Token(Token = "0x17000375")]
    IControllerTemplateButton JoystickButton61 { [Token(Token = "0x6008D3A")] get; }
    [Token(Token = "0x17000376")]
    IControllerTemplateButton JoystickButton62 { [Token(Token = "0x6008D3B")] get; }
    [Token(Token = "0x17000377")]
    IControllerTemplateButton JoystickButton63 { [Token(Token = "0x6008D3C")] get; }
    /// <summary>
    /// Second axis run, JoystickAxis09 to JoystickAxis11, continues directly after JoystickAxis08.
    /// </summary>
    [Token(Token = "0x17000378")]
    IControllerTemplateAxis JoystickAxis09 { [Token(Token = "0x6008D3D")] get; }
    [Token(Token = "0x17000379")]
    IControllerTemplateAxis JoystickAxis10 { [Token(Token = "0x6008D3E")] get; }
    [Token(Token = "0x1700037A")]
    IControllerTemplateAxis JoystickAxis11 { [Token(Token = "0x6008D3F")] get; }
    /// <summary>
    /// JoystickStick01 is the only member typed IControllerTemplateStick, a different interface
    /// from the IControllerTemplateThumbStick members that follow.
    /// </summary>
    [Token(Token = "0x1700037B")]
    IControllerTemplateStick JoystickStick01 { [Token(Token = "0x6008D40")] get; }
    /// <summary>
    /// Thumbsticks 01 and 02 are declared here; JoystickThumbStick03 comes later, after the
    /// throttles, making three thumbstick members in all.
    /// </summary>
    [Token(Token = "0x1700037C")]
    IControllerTemplateThumbStick JoystickThumbStick01 { [Token(Token = "0x6008D41")] get; }
    [Token(Token = "0x1700037D")]
    IControllerTemplateThumbStick JoystickThumbStick02 { [Token(Token = "0x6008D42")] get; }
    /// <summary>
    /// Hats 01 to 04, typed IControllerTemplateHat; hats 05 to 08 follow JoystickThumbStick03, for
    /// eight hats in all.
    /// </summary>
    [Token(Token = "0x1700037E")]
    IControllerTemplateHat JoystickHat01 { [Token(Token = "0x6008D43")] get; }
    [Token(Token = "0x1700037F")]
    IControllerTemplateHat JoystickHat02 { [Token(Token = "0x6008D44")] get; }
    [Token(Token = "0x17000380")]
    IControllerTemplateHat JoystickHat03 { [Token(Token = "0x6008D45")] get; }
    [Token(Token = "0x17000381")]
    IControllerTemplateHat JoystickHat04 { [Token(Token = "0x6008D46")] get; }
    /// <summary>
    /// Two throttle members, each typed IControllerTemplateThrottle, placed between the thumbstick
    /// and hat runs.
    /// </summary>
    [Token(Token = "0x17000382")]
    IControllerTemplateThrottle JoystickThrottle01 { [Token(Token = "0x6008D47")] get; }
    [Token(Token = "0x17000383")]
    IControllerTemplateThrottle JoystickThrottle02 { [Token(Token = "0x6008D48")] get; }
    /// <summary>
    /// JoystickThumbStick03 resumes the thumbstick numbering after the throttles rather than next
    /// to thumbsticks 01 and 02.
    /// </summary>
    [Token(Token = "0x17000384")]
    IControllerTemplateThumbStick JoystickThumbStick03 { [Token(Token = "0x6008D49")] get; }
    /// <summary>
    /// Second hat run, JoystickHat05 to JoystickHat08. JoystickHat08 is the last member, so the
    /// declared set is 63 + 11 + 1 + 3 + 8 + 2 = 88 properties.
    /// </summary>
    [Token(Token = "0x17000385")]
    IControllerTemplateHat JoystickHat05 { [Token(Token = "0x6008D4A")] get; }
    [Token(Token = "0x17000386")]
    IControllerTemplateHat JoystickHat06 { [Token(Token = "0x6008D4B")] get; }
    [Token(Token = "0x17000387")]
    IControllerTemplateHat JoystickHat07 { [Token(Token = "0x6008D4C")] get; }
    [Token(Token = "0x17000388")]
    IControllerTemplateHat JoystickHat08 { [Token(Token = "0x6008D4D")] get; }
}
