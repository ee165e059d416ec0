/*
 * Plain holder of connection settings: a host string, SSL, retry and compression flags, a port,
 * and the TimeoutMs, MaxPacketSize and BufferSize values.
 */
using Il2CppDummyDll;

[Token(Token = "0x20003AA")]
public class ItemRecord4
{
	[Token(Token = "0x4001468")]
	[FieldOffset(Offset = "0x8")]
	public string Host;

	[Token(Token = "0x4001469")]
	[FieldOffset(Offset = "0xC")]
	public bool UseSsl;

	[Token(Token = "0x400146A")]
	[FieldOffset(Offset = "0xD")]
	public bool AllowRetry;

	[Token(Token = "0x400146B")]
	[FieldOffset(Offset = "0x10")]
	public int Port;

	/// <summary>
	/// Port is a signed int, while this field and the two size fields are uint, so they cannot hold
	/// negative values.
	/// </summary>
	[Token(Token = "0x400146C")]
	[FieldOffset(Offset = "0x14")]
	public uint TimeoutMs;

	[Token(Token = "0x400146D")]
	[FieldOffset(Offset = "0x18")]
	public uint MaxPacketSize;

	[Token(Token = "0x400146E")]
	[FieldOffset(Offset = "0x1C")]
	public uint BufferSize;

	[Token(Token = "0x400146F")]
	[FieldOffset(Offset = "0x20")]
	public bool Compressed;
}
