/*
 * Integer constants Step0 to Step4 equal to 0 through 4; as const values they are copied into
 * calling code at build time, so changing one needs callers rebuilt.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000435")]
public static class ConnectionStatus
{
	[Token(Token = "0x4001B06")]
	public const int Step0 = 0;

	[Token(Token = "0x4001B07")]
	public const int Step1 = 1;

	[Token(Token = "0x4001B08")]
	public const int Step2 = 2;

	[Token(Token = "0x4001B09")]
	public const int Step3 = 3;

	[Token(Token = "0x4001B0A")]
	public const int Step4 = 4;
}
