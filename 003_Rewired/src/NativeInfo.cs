/*
 * Four corners in order: TopLeft 0, TopRight 1, BottomLeft 2, BottomRight 3.
 */
using Il2CppDummyDll;

[Token(Token = "0x20004BB")]
public enum NativeInfo
{
	[Token(Token = "0x4001DFE")]
	TopLeft,
	[Token(Token = "0x4001DFF")]
	TopRight,
	[Token(Token = "0x4001E00")]
	BottomLeft,
	[Token(Token = "0x4001E01")]
	BottomRight
}
