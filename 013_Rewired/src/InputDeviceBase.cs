/*
 * Abstract base for an input device that implements IInputDevice and System.IDisposable. It keeps
 * the device's identity (vendor and product ids, instance and class guids, device kind and path)
 * in readonly fields, which only a constructor can set, plus a replaceable descriptor, driver and
 * extension. IInputDevice is implemented explicitly, so callers through the interface reach the
 * same data under this class's own property names. Derived classes must supply Acquire, Unacquire
 * and UpdateFinished, and may override Update, IsReady and Dispose(bool).
 */
using System;
using System.Runtime.InteropServices;

using SystemDisposable = System.IDisposable;

internal abstract class InputDeviceBase : SystemDisposable , IInputDevice {

    protected IHidDevice Descriptor;
    protected readonly int VendorId2;
    protected readonly int ProductId;
    protected readonly Guid InstanceGuid;
    protected readonly Guid ClassGuid;
    protected readonly Rewired.Windows.RawInput.DeviceType DeviceKind;
    protected readonly string DevicePath;
    protected Rewired.HID.Drivers.HIDDeviceDriver Driver;
    protected Rewired.Controller.Extension ExtensionData;
    private string manufacturer;
    private string productName;
    private bool isReady;
    private bool disposed;

    public IHidDevice Device { get { return null; } }
    public string Label { get { return null; } }
    public int Index { get { return 0; } }
    public int Rank { get { return 0; } }
    public Guid SerialGuid { get { return default(Guid); } }
    public Guid HardwareGuid { get { return default(Guid); } }
    public Rewired.Windows.RawInput.DeviceType Kind { get { return default(Rewired.Windows.RawInput.DeviceType); } }
    public bool IsConnected2 { get { return false; } }
    public string Manufacturer { get { return null; } }
    public string ProductName { get { return null; } }
    public Rewired.HID.Drivers.HIDDeviceDriver ActiveDriver { get { return null; } }
    public Rewired.Controller.Extension ExtensionInfo { get { return null; } }


    public string SerialNumber { get { return null; } }
    public bool IsAcquired { get { return false; } }

    // IInputDevice's members, held above under this class's own names.
    IHidDevice IInputDevice.DeviceInfo { get { return Device; } }
    string IInputDevice.DeviceName { get { return Label; } }
    /// <summary>
    /// The interface's VendorId is served by the VendorId2 field, so the class and the interface
    /// use different names for it.
    /// </summary>
    int IInputDevice.VendorId { get { return VendorId2; } }
    int IInputDevice.ProductId { get { return ProductId; } }
    Guid IInputDevice.InstanceGuid { get { return InstanceGuid; } }
    /// <summary>
    /// ProductGuid is answered from HardwareGuid, not from the ClassGuid field.
    /// </summary>
    Guid IInputDevice.ProductGuid { get { return HardwareGuid; } }
    Rewired.Windows.RawInput.DeviceType IInputDevice.DeviceKind { get { return Kind; } }
    bool IInputDevice.IsConnected { get { return IsConnected2; } }
    string IInputDevice.DevicePath { get { return DevicePath; } }
    Rewired.HID.Drivers.HIDDeviceDriver IInputDevice.Driver { get { return ActiveDriver; } }
    Rewired.Controller.Extension IInputDevice.ControllerExtension { get { return ExtensionInfo; } }

    public virtual bool IsReady { get { return false; } }


    //===============================================
    // Abstract methods and properties
    //===============================================

    public abstract void UpdateFinished();

    public virtual void Update(Rewired.UpdateLoopType n) { }

    /// <summary>
    /// Dispose() is the public IDisposable entry and Dispose(bool) the overridable hook of the
    /// dispose pattern; JoystickDevice overrides only the hook, so it keeps this public Dispose.
    /// </summary>
    public void Dispose() { }

    /// <summary>
    /// Acquire and Unacquire form a pair that each concrete device must define.
    /// </summary>
    public abstract void Acquire();
    public abstract void Unacquire();

    protected virtual void Dispose(bool n) { }

    /// <summary>
    /// Private and static, so only this class's own code can call it; it takes two ushort values
    /// and returns the default DeviceType for any input.
    /// </summary>
    private static Rewired.Windows.RawInput.DeviceType GetDeviceType(ushort n, ushort o) { 
        Rewired.Windows.RawInput.DeviceType p;
        p = default(Rewired.Windows.RawInput.DeviceType);
        return p;
    }
}
