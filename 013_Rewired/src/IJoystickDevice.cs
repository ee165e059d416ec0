/*
 * Describes a disposable joystick that is also an IInputDevice. It reports counts of buttons,
 * axes, POVs and balls, current button and axis arrays, connection and calibration state, and a
 * vendor id. It also receives value updates and an assigned joystick id. Apart from the two
 * methods, every member is a getter.
 */
using Il2CppDummyDll;
using Rewired;
using System;

[Token(Token = "0x2000036")]
internal interface IJoystickDevice : IDisposable, IInputDevice
{
	[Token(Token = "0x17000068")]
	int ButtonCount
	{
		[Token(Token = "0x6000220")]
		get;
	}

	[Token(Token = "0x17000069")]
	ModeKind Status
	{
		[Token(Token = "0x6000221")]
		get;
	}

	[Token(Token = "0x1700006A")]
	IntPtr NativeHandle
	{
		[Token(Token = "0x6000222")]
		get;
	}

	/// <summary>
	/// The interface does not tie the length of Buttons to ButtonCount, or the length of AxisValues
	/// to AxisCount.
	/// </summary>
	[Token(Token = "0x1700006B")]
	bool[] Buttons
	{
		[Token(Token = "0x6000223")]
		get;
	}

	[Token(Token = "0x1700006C")]
	int[] AxisValues
	{
		[Token(Token = "0x6000224")]
		get;
	}

	[Token(Token = "0x1700006D")]
	int AxisCount
	{
		[Token(Token = "0x6000225")]
		get;
	}

	[Token(Token = "0x1700006E")]
	int PovCount
	{
		[Token(Token = "0x6000226")]
		get;
	}

	[Token(Token = "0x1700006F")]
	int BallCount
	{
		[Token(Token = "0x6000227")]
		get;
	}

	[Token(Token = "0x17000070")]
	bool IsConnected
	{
		[Token(Token = "0x6000228")]
		get;
	}

	[Token(Token = "0x17000071")]
	bool IsCalibrated
	{
		[Token(Token = "0x6000229")]
		get;
	}

	[Token(Token = "0x17000072")]
	int VendorId
	{
		[Token(Token = "0x600022A")]
		get;
	}

	[Token(Token = "0x17000073")]
	AxisBuilderBase Capabilities
	{
		[Token(Token = "0x600022B")]
		get;
	}

	[Token(Token = "0x17000074")]
	InputSource Source
	{
		[Token(Token = "0x600022C")]
		get;
	}

	/// <summary>
	/// Takes a handle, an element index, a value, an extra integer and a double time; the interface
	/// sets no units or index range for these.
	/// </summary>
	[Token(Token = "0x600022D")]
	void UpdateValue(IntPtr handle, int index, int value, int extra, double time);

	[Token(Token = "0x600022E")]
	void SetJoystickId(int joystickId);
}
