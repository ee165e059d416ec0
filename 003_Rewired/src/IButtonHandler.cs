/*
 * Implementers must supply two parameterless void methods, StartIcon and StopIcon.
 */
using Il2CppDummyDll;

[Token(Token = "0x20001FB")]
public interface IButtonHandler
{
	[Token(Token = "0x6004639")]
	void StartIcon();

	[Token(Token = "0x600463A")]
	void StopIcon();
}
