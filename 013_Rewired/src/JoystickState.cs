/*
 * Holds one snapshot of joystick input as a flat struct of int fields and inline fixed-size
 * buffers. Its recorded offsets run back to back with no gaps, from 0x0 up to the end of
 * ExtraArray at 0x10F. That gives 0x110 (272) bytes in total.
 */
using Il2CppDummyDll;

/// <summary>
/// The unsafe modifier is needed because fixed-size buffers can only be declared in an unsafe
/// context.
/// </summary>
[Token(Token = "0x20000CC")]
internal unsafe struct JoystickState
{
	[Token(Token = "0x4000B53")]
	[FieldOffset(Offset = "0x0")]
	public int XAxis;

	[Token(Token = "0x4000B54")]
	[FieldOffset(Offset = "0x4")]
	public int YAxis;

	[Token(Token = "0x4000B55")]
	[FieldOffset(Offset = "0x8")]
	public int ZAxis;

	[Token(Token = "0x4000B56")]
	[FieldOffset(Offset = "0xC")]
	public int XRotation;

	[Token(Token = "0x4000B57")]
	[FieldOffset(Offset = "0x10")]
	public int YRotation;

	[Token(Token = "0x4000B58")]
	[FieldOffset(Offset = "0x14")]
	public int ZRotation;

	/// <summary>
	/// Axes covers 0x18 to 0x1F, and Sliders then takes four ints from 0x20 to 0x2F. Fixed buffers
	/// are stored inline, so the struct contains no references.
	/// </summary>
	[Token(Token = "0x4000B59")]
	[FieldOffset(Offset = "0x18")]
	public fixed int Axes[2];

	[Token(Token = "0x4000B5A")]
	[FieldOffset(Offset = "0x20")]
	public fixed int Sliders[4];

	/// <summary>
	/// Buttons has 128 one-byte entries, from 0x30 to 0xAF. Fixed-buffer indexing has no bounds
	/// check, so an index must stay within 0 to 127.
	/// </summary>
	[Token(Token = "0x4000B5B")]
	[FieldOffset(Offset = "0x30")]
	public fixed byte Buttons[128];

	/// <summary>
	/// The four Hat ints fill 0xB0 to 0xBF and sit directly after the last button byte.
	/// </summary>
	[Token(Token = "0x4000B5C")]
	[FieldOffset(Offset = "0xB0")]
	public int Hat0;

	[Token(Token = "0x4000B5D")]
	[FieldOffset(Offset = "0xB4")]
	public int Hat1;

	[Token(Token = "0x4000B5E")]
	[FieldOffset(Offset = "0xB8")]
	public int Hat2;

	[Token(Token = "0x4000B5F")]
	[FieldOffset(Offset = "0xBC")]
	public int Hat3;

	[Token(Token = "0x4000B60")]
	[FieldOffset(Offset = "0xC0")]
	public int VelocityX;

	[Token(Token = "0x4000B61")]
	[FieldOffset(Offset = "0xC4")]
	public int VelocityY;

	/// <summary>
	/// PovDirections sits between the velocity ints and the acceleration ints, at 0xC8 to 0xCF.
	/// </summary>
	[Token(Token = "0x4000B62")]
	[FieldOffset(Offset = "0xC8")]
	public fixed int PovDirections[2];

	[Token(Token = "0x4000B63")]
	[FieldOffset(Offset = "0xD0")]
	public int AccelerationX;

	[Token(Token = "0x4000B64")]
	[FieldOffset(Offset = "0xD4")]
	public int AccelerationY;

	[Token(Token = "0x4000B65")]
	[FieldOffset(Offset = "0xD8")]
	public int AccelerationZ;

	[Token(Token = "0x4000B66")]
	[FieldOffset(Offset = "0xDC")]
	public int ForceX;

	[Token(Token = "0x4000B67")]
	[FieldOffset(Offset = "0xE0")]
	public int ForceY;

	[Token(Token = "0x4000B68")]
	[FieldOffset(Offset = "0xE4")]
	public int ForceZ;

	[Token(Token = "0x4000B69")]
	[FieldOffset(Offset = "0xE8")]
	public fixed int ForceAxes[2];

	[Token(Token = "0x4000B6A")]
	[FieldOffset(Offset = "0xF0")]
	public int TorqueX;

	[Token(Token = "0x4000B6B")]
	[FieldOffset(Offset = "0xF4")]
	public int TorqueY;

	[Token(Token = "0x4000B6C")]
	[FieldOffset(Offset = "0xF8")]
	public int TorqueZ;

	[Token(Token = "0x4000B6D")]
	[FieldOffset(Offset = "0xFC")]
	public int ExtraX;

	[Token(Token = "0x4000B6E")]
	[FieldOffset(Offset = "0x100")]
	public int ExtraY;

	[Token(Token = "0x4000B6F")]
	[FieldOffset(Offset = "0x104")]
	public int ExtraZ;

	/// <summary>
	/// This is the last field; its two ints end at 0x10F, which closes the 0x110-byte layout.
	/// </summary>
	[Token(Token = "0x4000B70")]
	[FieldOffset(Offset = "0x108")]
	public fixed int ExtraArray[2];
}
