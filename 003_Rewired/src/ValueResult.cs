/*
 * Numbering starts at 1, ContinueWriting 1 through CancelRequest 4, so zero names no member.
 */
using Il2CppDummyDll;

[Token(Token = "0x200062D")]
public enum ValueResult
{
	[Token(Token = "0x4002175")]
	ContinueWriting = 1,
	[Token(Token = "0x4002176")]
	CompleteRequest,
	[Token(Token = "0x4002177")]
	FailRequest,
	[Token(Token = "0x4002178")]
	CancelRequest
}
