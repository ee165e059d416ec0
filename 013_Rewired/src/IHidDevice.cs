/*
 * Describes a disposable device that can be opened and closed, reports its open state, path and
 * descriptive strings, input and output report lengths, and rumble and exclusivity flags, exposes
 * report and collection arrays, and sends raw output reports. Every member is read-only or a
 * method, so a caller cannot set any property through this interface. Because it inherits Dispose
 * from IDisposable as well as declaring CloseDevice, an implementation has two routes for letting
 * go of the device.
 */
using Il2CppDummyDll;
using Rewired.HID;
using System;

[Token(Token = "0x2000056")]
internal interface IHidDevice : IDisposable
{
	[Token(Token = "0x1700009F")]
	IntPtr Handle
	{
		[Token(Token = "0x60002FC")]
		get;
	}

	/// <summary>
	/// Read-only here; only an implementation decides how this value follows calls to OpenDevice
	/// and CloseDevice.
	/// </summary>
	[Token(Token = "0x170000A0")]
	bool IsOpen
	{
		[Token(Token = "0x60002FD")]
		get;
	}

	[Token(Token = "0x170000A1")]
	PlayerStats Capabilities
	{
		[Token(Token = "0x60002FE")]
		get;
	}

	[Token(Token = "0x170000A2")]
	DeviceCapabilities DeviceInfo
	{
		[Token(Token = "0x60002FF")]
		get;
	}

	[Token(Token = "0x170000A3")]
	string DevicePath
	{
		[Token(Token = "0x6000300")]
		get;
	}

	[Token(Token = "0x6000301")]
	void OpenDevice();

	[Token(Token = "0x6000302")]
	void CloseDevice();

	[Token(Token = "0x6000303")]
	string ReadProductName();

	[Token(Token = "0x6000304")]
	string ReadSerialNumber();

	/// <summary>
	/// Reports the outcome of the write as a bool; the interface itself sets no rule about the
	/// report's size relative to OutputReportLength.
	/// </summary>
	[Token(Token = "0x6000305")]
	bool WriteOutputReportRaw(OutputReport report);

	[Token(Token = "0x170000A4")]
	SensorReading[] Reports
	{
		[Token(Token = "0x6000306")]
		get;
	}

	[Token(Token = "0x170000A5")]
	SessionState[] Collections
	{
		[Token(Token = "0x6000307")]
		get;
	}

	[Token(Token = "0x170000A6")]
	string Manufacturer
	{
		[Token(Token = "0x6000308")]
		get;
	}

	/// <summary>
	/// Both report lengths are plain ints, and the interface puts no range on them.
	/// </summary>
	[Token(Token = "0x170000A7")]
	int InputReportLength
	{
		[Token(Token = "0x6000309")]
		get;
	}

	[Token(Token = "0x170000A8")]
	int OutputReportLength
	{
		[Token(Token = "0x600030A")]
		get;
	}

	[Token(Token = "0x170000A9")]
	bool SupportsRumble
	{
		[Token(Token = "0x600030B")]
		get;
	}

	[Token(Token = "0x170000AA")]
	string Description
	{
		[Token(Token = "0x600030C")]
		get;
	}

	[Token(Token = "0x170000AB")]
	bool IsExclusive
	{
		[Token(Token = "0x600030D")]
		get;
	}
}
