/*
 * Declares plain data types for the DirectInput and RawInput wrappers: bit-flag and status enums,
 * small integer structs, a device interface, and attributes that carry data-format settings as
 * metadata. None of the types holds behavior, and the interface only lists what a device object
 * exposes and accepts.
 */
using System;
using System.Reflection;

/// <summary>
/// Bits run from 1 to 8 and then from 256 to 262144, so bits 16 through 128 have no member.
/// </summary>
[Flags]
internal enum DeviceFeatureFlags : int {
	Option1 = 1,
	Option2 = 2,
	Option3 = 4,
	Option4 = 8,
	Option5 = 256,
	Option6 = 512,
	Option7 = 1024,
	Option8 = 2048,
	Option9 = 4096,
	Option10 = 8192,
	Option11 = 16384,
	Option12 = 32768,
	Option13 = 65536,
	Option14 = 131072,
	Option15 = 262144,
}

internal enum ButtonState : int {
	Released = 0,
	Pressed = 1,
}

internal enum CursorState : int {
	Idle = 0,
	Active = 1,
	Suspended = 2,
}

internal struct RawValue {
	public int Word0;
	public int Word1;
	public int Word2;
	public BufferSlice Extra;
}

/// <summary>
/// A device exposes its identity (names, ids, GUIDs, path and serial number), its connection and
/// acquisition state, and an Update call that takes the update loop type; implementers must also
/// provide Dispose.
/// </summary>
internal interface IInputDevice : IDisposable {
	IHidDevice DeviceInfo {get;}
	string DeviceName {get;}
	int VendorId {get;}
	int ProductId {get;}
	Guid InstanceGuid {get;}
	Guid ProductGuid {get;}
	Rewired.Windows.RawInput.DeviceType DeviceKind {get;}
	bool IsConnected {get;}
	string DevicePath {get;}
	string SerialNumber {get;}
	Rewired.HID.Drivers.HIDDeviceDriver Driver {get;}
	Rewired.Controller.Extension ControllerExtension {get;}
	bool IsAcquired {get;}
	void Update(Rewired.UpdateLoopType updateLoopType);
	void UpdateFinished();
	void Acquire();
	void Unacquire();
}

internal struct OutputValue {
	public int Tag;
	public PackedHeader Data;
}

/// <summary>
/// Values are not contiguous: 9, 10 and 12 to 18 have no member, so casting an arbitrary byte can
/// give an unnamed value.
/// </summary>
internal enum ElementKind : byte {
	Analog = 1,
	Digital = 2,
	Hat = 3,
	Trackball = 4,
	Touch = 5,
	Pointer = 6,
	Motion = 7,
	Button = 8,
	Sensor = 11,
	Unknown = 19,
}

internal enum OutputMode : int {
	Normal = 0,
	Invert = 1,
	Relative = 2,
	Absolute = 3,
	Exclusive = 4,
}

/// <summary>
/// Not marked Flags, yet VolatileShared (768) is Volatile (256) plus Shared (512). MaskedGroup
/// (3840) is 256+512+1024+2048, covering Volatile, Shared, Buffered and an unnamed 2048 bit.
/// </summary>
internal enum CapabilityFlags : int {
	Capture = 1,
	Playback = 2,
	Persistent = 32768,
	Volatile = 256,
	Shared = 512,
	VolatileShared = 768,
	Buffered = 1024,
	MaskedGroup = 3840,
	Overflow = 65536,
}

internal enum SourceData : byte {
	/// <summary>
	/// 255 is the largest byte value and lies apart from the status codes 0 to 3.
	/// </summary>
	Invalid = 255,
	None = 0,
	Success = 1,
	Pending = 2,
	Failed = 3,
}

internal delegate void TimeoutSettings();

internal struct RawStateBlock {
	public int Value0;
	public int Value1;
	public int Value2;
	public int Value3;
	public int Value4;
	public int Value5;
}

internal struct RawRect {
	public int Left;
	public int Top;
	public int Right;
	public int Bottom;
}

internal delegate void HidStream();

namespace Rewired.Libraries.SharpDX.DirectInput {
	internal sealed class DataFormatAttribute : Attribute {
		public global::PortMode Flags;
	}

	/// <summary>
	/// Guid is held as a string, not a System.Guid.
	/// </summary>
	internal sealed class DataObjectFormatAttribute : Attribute {
		public string Name;
		public string Guid;
		public int ArrayCount;
		public global::DeviceCapabilities2 TypeFlags;
		public global::ReadRequestFlags Flags;
		public int InstanceNumber;
	}

	/// <summary>
	/// Numbering starts at 17, so default(DeviceType), which is 0, matches no member.
	/// </summary>
	internal enum DeviceType : int {
		Device = 17,
		Mouse = 18,
		Keyboard = 19,
		Joystick = 20,
		Gamepad = 21,
		Driving = 22,
		Flight = 23,
		FirstPerson = 24,
		ControlDevice = 25,
		ScreenPointer = 26,
		Remote = 27,
		Supplemental = 28,
	}

	internal interface IDataFormatProvider {
		global::PortMode Flags {get;}
		global::CacheEntry2[] ObjectsFormat {get;}

	}

}

namespace Rewired.Libraries.SharpDX.RawInput {

	[Flags]
	internal enum ScanCodeFlags : short {
		/// <summary>
		/// Make is 0, so HasFlag(Make) is true for every value; test the Break bit to tell make
		/// from break.
		/// </summary>
		Make = 0,
		Break = 1,
		E0 = 2,
		E1 = 4,
	}

}
