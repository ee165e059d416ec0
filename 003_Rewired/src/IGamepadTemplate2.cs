/*
 * Declares a gamepad controller template that extends IControllerTemplate with 29 get-only
 * properties. Each property returns one typed element interface: 22 buttons, 4 axes, 2 thumbsticks
 * and one d-pad. Numbering restarts for each element type, so GamepadButton01 and GamepadAxis01
 * are separate members. The types are interleaved in declaration order, so button and axis numbers
 * run in split groups rather than one block per type.
 */
using Il2CppDummyDll;
using Rewired;

/// <summary>
/// A class implementing this must supply every getter below plus whatever IControllerTemplate
/// requires. No bodies are declared here, so leaving one out fails to compile.
/// </summary>
[Token(Token = "0x20003D6")]
public interface IGamepadTemplate2 : IControllerTemplate
{
    /// <summary>
    /// First button run, GamepadButton01 through GamepadButton14, all typed
    /// IControllerTemplateButton. There is no setter, so holders of the interface can only read the
    /// returned element reference.
    /// </summary>
    [Token(Token = "0x170002EA")]
    IControllerTemplateButton GamepadButton01 { [Token(Token = "0x6008CAF")] get; }
    [Token(Token = "0x170002EB")]
    IControllerTemplateButton GamepadButton02 { [Token(Token = "0x6008CB0")] get; }
    [Token(Token = "0x170002EC")]
    IControllerTemplateButton GamepadButton03 { [Token(Token = "0x6008CB1")] get; }
    [Token(Token = "0x170002ED")]
    IControllerTemplateButton GamepadButton04 { [Token(Token = "0x6008CB2")] get; }
    [Token(Token = "0x170002EE")]
    IControllerTemplateButton GamepadButton05 { [Token(Token = "0x6008CB3")] get; }
    [Token(Token = "0x170002EF")]
    IControllerTemplateButton GamepadButton06 { [Token(Token = "0x6008CB4")] get; }
    [Token(Token = "0x170002F0")]
    IControllerTemplateButton GamepadButton07 { [Token(Token = "0x6008CB5")] get; }
    [Token(Token = "0x170002F1")]
    IControllerTemplateButton GamepadButton08 { [Token(Token = "0x6008CB6")] get; }
    [Token(Token = "0x170002F2")]
    IControllerTemplateButton GamepadButton09 { [Token(Token = "0x6008CB7")] get; }
    [Token(Token = "0x170002F3")]
    IControllerTemplateButton GamepadButton10 { [Token(Token = "0x6008CB8")] get; }
    [Token(Token = "0x170002F4")]
    IControllerTemplateButton GamepadButton11 { [Token(Token = "0x6008CB9")] get; }
    [Token(Token = "0x170002F5")]
    IControllerTemplateButton GamepadButton12 { [Token(Token = "0x6008CBA")] get; }
    [Token(Token = "0x170002F6")]
    IControllerTemplateButton GamepadButton13 { [Token(Token = "0x6008CBB")] get; }
    [Token(Token = "0x170002F7")]
    IControllerTemplateButton GamepadButton14 { [Token(Token = "0x6008CBC")] get; }
    /// <summary>
    /// GamepadAxis01 and GamepadAxis02 sit between button 14 and button 15, apart from axes 03 and
    /// 04 further down.
    /// </summary>
    [Token(Token = "0x170002F8")]
    IControllerTemplateAxis GamepadAxis01 { [Token(Token = "0x6008CBD")] get; }
    [Token(Token = "0x170002F9")]
    IControllerTemplateAxis GamepadAxis02 { [Token(Token = "0x6008CBE")] get; }
    /// <summary>
    /// Buttons 15 and 16 continue the button numbering directly after 14.
    /// </summary>
    [Token(Token = "0x170002FA")]
    IControllerTemplateButton GamepadButton15 { [Token(Token = "0x6008CBF")] get; }
    [Token(Token = "0x170002FB")]
    IControllerTemplateButton GamepadButton16 { [Token(Token = "0x6008CC0")] get; }
    /// <summary>
    /// Axes 03 and 04 bring the axis total to four.
    /// </summary>
    [Token(Token = "0x170002FC")]
    IControllerTemplateAxis GamepadAxis03 { [Token(Token = "0x6008CC1")] get; }
    [Token(Token = "0x170002FD")]
    IControllerTemplateAxis GamepadAxis04 { [Token(Token = "0x6008CC2")] get; }
    /// <summary>
    /// Buttons 17 to 22 finish the buttons: 14 + 2 + 6 = 22.
    /// </summary>
    [Token(Token = "0x170002FE")]
    IControllerTemplateButton GamepadButton17 { [Token(Token = "0x6008CC3")] get; }
    [Token(Token = "0x170002FF")]
    IControllerTemplateButton GamepadButton18 { [Token(Token = "0x6008CC4")] get; }
    [Token(Token = "0x17000300")]
    IControllerTemplateButton GamepadButton19 { [Token(Token = "0x6008CC5")] get; }
    [Token(Token = "0x17000301")]
    IControllerTemplateButton GamepadButton20 { [Token(Token = "0x6008CC6")] get; }
    [Token(Token = "0x17000302")]
    IControllerTemplateButton GamepadButton21 { [Token(Token = "0x6008CC7")] get; }
    [Token(Token = "0x17000303")]
    IControllerTemplateButton GamepadButton22 { [Token(Token = "0x6008CC8")] get; }
    /// <summary>
    /// Two thumbsticks and one d-pad close the list, each typed with its own element interface
    /// rather than the button or axis types.
    /// </summary>
    [Token(Token = "0x17000304")]
    IControllerTemplateThumbStick GamepadThumbStick01 { [Token(Token = "0x6008CC9")] get; }
    [Token(Token = "0x17000305")]
    IControllerTemplateThumbStick GamepadThumbStick02 { [Token(Token = "0x6008CCA")] get; }
    [Token(Token = "0x17000306")]
    IControllerTemplateDPad GamepadDPad01 { [Token(Token = "0x6008CCB")] get; }
}
