/*
 * Declares the value types and enums used for native interop. Explicit-layout structs place
 * several views over the same bytes, so only the view last written holds a meaningful value.
 * Sequential structs group ints, shorts and pointer-sized handles. The flag enums name single bits
 * and a few combined masks. The interface declares one method that reads from an unmanaged
 * pointer. Nothing here carries behaviour of its own.
 */
using System;
using System.Runtime.InteropServices;
using Rewired.Libraries.SharpDX;
using Rewired.Libraries.SharpDX.XInput;

/// <summary>
/// TUpdate is contravariant and must also implement IBoundsProvider. The only member takes a raw
/// pointer, so neither type parameter appears in its signature.
/// </summary>
internal interface IDataMarshaler<T, in TUpdate> where T : struct where TUpdate : struct, IBoundsProvider
{
	void MarshalFrom(IntPtr pointer);
}

internal struct BoundedRegion
{
	public Identifier Origin;

	public int Width;

	public int Height;
}

internal struct PackedRecord
{
	public int FirstValue;

	public int SecondValue;

	public int ThirdValue;

	public RequestContext FourthRef;

	public ResponseContext FifthShort;
}

/// <summary>
/// IntValue starts at byte 0 and StructValue at byte 4. The three views all start at byte 8 and
/// share that storage, so writing one view overwrites the others.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct UnionValue
{
	[FieldOffset(0)]
	public int IntValue;

	[FieldOffset(4)]
	public CursorState StructValue;

	[FieldOffset(8)]
	public syVKJvkNxkbQQlYmCHENMmtBLdE FirstView;

	[FieldOffset(8)]
	public yLcSeWmozxIEXsDiqQvCjBwOBDve SecondView;

	[FieldOffset(8)]
	public PackedRecord ThirdView;
}

/// <summary>
/// All three views start at byte 0, so the struct is as large as its biggest view.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct OverlayBlock
{
	[FieldOffset(0)]
	public InputRecord FirstView;

	[FieldOffset(0)]
	public CFogvkanptSwfpwdDZGQjxZQuDb SecondView;

	[FieldOffset(0)]
	public IntTriplet ThirdView;
}

internal struct PointerData
{
	public CursorState Kind;

	public int Index;

	/// <summary>
	/// nint is pointer-sized, so this field and Extra are 4 bytes in a 32-bit process and 8 bytes
	/// in a 64-bit one.
	/// </summary>
	public nint Handle;

	public nint Extra;
}

internal struct ValueOverlay
{
	public PointerData PrimaryPayload;

	public OverlayBlock SecondaryPayload;
}

internal struct InputRecord
{
	public short Code;

	public InputRecord.InputRecordBody Detail;

	public uint Timestamp;

	public int Width;

	public int Height;

	public uint Flags;

	/// <summary>
	/// FullValue overlaps both halves. On a little-endian machine, a FullValue of 0x00020001 reads
	/// as LowHalf 1 and HighHalf 2.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct InputRecordBody
	{
		[FieldOffset(0)]
		public int FullValue;

		[FieldOffset(0)]
		public short LowHalf;

		[FieldOffset(2)]
		public short HighHalf;
	}
}

internal struct HeaderRecord
{
	public short FirstShort;

	public short SecondShort;

	public int IntValue;

	public IntPtr PointerValue;
}

internal struct IntTriplet
{
	public int X;

	public int Y;

	public int Z;
}

internal struct IntPair
{
	public int Low;

	public int High;
}

internal struct ControllerState
{
	public DeviceType Device;

	public wEOLmpSLHvtdHOqOWMbKvYwheVp Connection;

	public ButtonFlags Buttons;

	public PackedHeader Extras;

	public HidUsagePair Reserved;
}

[Flags]
internal enum ControllerFlags : short
{
	FlagBit0 = 1,
	FlagBit1 = 2,
	FlagBit2 = 4,
	FlagBit3 = 8,
	FlagBit4 = 16,
	FlagBit5 = 32,
	FlagBit6 = 64,
	FlagBit7 = 128,
	FlagBit8 = 256,
	FlagBit9 = 512,
	FlagBit10 = 1024,
	FlagBit12 = 4096,
	FlagBit13 = 8192,
	FlagBit14 = 16384,
	/// <summary>
	/// Bit 15 is the sign bit of the underlying short, so 0x8000 is written as -32768.
	/// </summary>
	FlagBit15 = -32768,
	None = 0
}

internal enum ResultCode
{
	FirstError = 268435459,
	SecondError = 268435461
}

internal abstract class AxisBuilderBase
{
	public abstract void AddAxis(LayoutMetrics metrics);

	public abstract void Finish();
}

[Flags]
internal enum DeviceCapabilities2
{
	NoFlags = 0,
	FlagBit0 = 1,
	FlagBit1 = 2,
	/// <summary>
	/// Combined01 is FlagBit0 | FlagBit1 (1 + 2 = 3), and Combined23 is FlagBit2 | FlagBit3 (4 + 8
	/// = 12).
	/// </summary>
	Combined01 = 3,
	FlagBit2 = 4,
	FlagBit3 = 8,
	Combined23 = 12,
	FlagBit4 = 16,
	FlagBit6 = 64,
	FlagBit7 = 128,
	/// <summary>
	/// 16776960 is 0xFFFF00, a mask covering bits 8 through 23.
	/// </summary>
	HighByteRange = 16776960,
	FlagBit24 = 16777216,
	FlagBit25 = 33554432,
	FlagBit28 = 268435456,
	FlagBit26 = 67108864,
	FlagBit27 = 134217728,
	FlagBit31 = -2147483648
}

internal enum ConnectionState
{
	CodeAlpha = 536870917,
	CodeBeta = 536870919,
	CodeGamma = 536870923
}

internal enum ProcessingStep
{
	FirstStep,
	SecondStep,
	ThirdStep,
	FourthStep
}

internal enum DefaultMode
{
	Default
}

[Flags]
internal enum FeatureFlags
{
	FlagBit0 = 1,
	Mode16 = 16,
	Mode32 = 32,
	/// <summary>
	/// Mode48 is Mode16 | Mode32 (16 + 32).
	/// </summary>
	Mode48 = 48,
	Mode256 = 256,
	Mode512 = 512,
	/// <summary>
	/// Alias512 has the same value as Mode512, so the two compare equal.
	/// </summary>
	Alias512 = 512,
	Mode1024 = 1024,
	Mode4096 = 4096,
	Mode8192 = 8192,
	None = 0
}

[Flags]
internal enum ButtonFlags : short
{
	Pressed = 4,
	None = 0
}

internal enum ModeKind
{
	None,
	ModeOne,
	ModeTwo,
	ModeThree,
	ModeFour
}

internal enum ToggleState2
{
	OptionOne = 1,
	OptionZero = 0
}

[Flags]
internal enum WindowOptions
{
	NoFlags = 0,
	FlagBit0 = 1,
	FlagBit8 = 256,
	FlagBit16 = 65536,
	FlagBit17 = 131072,
	FlagBit18 = 262144
}

internal class DeviceException : Exception
{
	private ResultDescriptor descriptor;
}
