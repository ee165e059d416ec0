/*
 * Extends Rewired's IControllerTemplate with three read-only getters, primary, secondary and
 * tertiary, each returning an IControllerTemplateAxis.
 */
using Il2CppDummyDll;
using Rewired;

[Token(Token = "0x20003DA")]
public interface ITemplateIdentity : IControllerTemplate
{
	[Token(Token = "0x170003BA")]
	IControllerTemplateAxis PrimaryAxis { [Token(Token = "0x6008D7F")] get; }

	[Token(Token = "0x170003BB")]
	IControllerTemplateAxis SecondaryAxis { [Token(Token = "0x6008D80")] get; }

	[Token(Token = "0x170003BC")]
	IControllerTemplateAxis TertiaryAxis { [Token(Token = "0x6008D81")] get; }
}
