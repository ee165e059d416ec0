using System;

// Types the platform layer names and the first commit lacks. Nothing calls the layer, so they are
// declarations only; the structs stay blittable because they sit in explicit-layout unions.

internal interface IDirectInputPlatform
{
}

internal interface IBoundsProvider
{
}

internal abstract class StoreBase
{
}

/// <summary>
/// 16 bytes: HandleEntry places its Length at 0x10, right after an Identifier.
/// </summary>
internal struct Identifier
{
	public long Low;

	public long High;
}

/// <summary>
/// A 12-byte pad record.
/// </summary>
internal struct PackedHeader
{
	public int Word0;

	public int Word1;

	public int Word2;
}

internal struct BufferSlice
{
}

internal struct RequestContext
{
	public IntPtr Handle;
}

internal struct ResponseContext
{
	public short Value;
}

internal struct syVKJvkNxkbQQlYmCHENMmtBLdE
{
}

internal struct yLcSeWmozxIEXsDiqQvCjBwOBDve
{
}

internal struct CFogvkanptSwfpwdDZGQjxZQuDb
{
}

internal struct wEOLmpSLHvtdHOqOWMbKvYwheVp
{
}

internal class ResultDescriptor
{
}

internal class LayoutMetrics
{
}

internal class CompactLayoutMetrics
{
}

internal class JoystickMapping
{
}
