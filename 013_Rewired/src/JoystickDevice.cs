/*
 * A joystick device built on InputDeviceBase that also implements IJoystickDevice. It keeps counts
 * and per-element arrays for buttons, axes, hats, accelerometers, gyroscopes and touchpads, plus
 * layout metrics for axes and hats, an output-report handler and a mapping. Update and
 * UpdateFinished override the base's per-frame hooks, Acquire and Unacquire its abstract pair, and
 * Dispose(bool) its disposal hook.
 */
using System;
using Rewired.HID;

using SystemDisposable = System.IDisposable;

/// <summary>
/// Listing IInputDevice again makes this class re-implement it, so the interface's IsConnected and
/// VendorId map to the public properties declared here instead of the base's explicit members;
/// IDisposable.Dispose still maps to the base's public Dispose, since no public Dispose() is
/// declared here.
/// </summary>
internal class JoystickDevice : InputDeviceBase, SystemDisposable, IInputDevice, IJoystickDevice {
    private int buttonCount; 
    private ModeKind status;
    private IntPtr nativeHandle; 
    private Rewired.ButtonLoopSet buttonLoopSet; 
    private LayoutMetrics[] axisMetrics; 
    private CompactLayoutMetrics[] hatMetrics; 
    private int[] axisValues; 
    private HIDAccelerometer[] accelerometers; 
    private HIDGyroscope[] gyroscopes;
    private HIDTouchpad[] touchpads; 
    private int axisCount;
    private int povCount;
    private int ballCount;
    private int accelerometerCount;
    private int gyroscopeCount;
    private int touchpadCount;
    private HidOutputReportHandler outputReportHandler; 
    private JoystickMapping mapping;
    /// <summary>
    /// A separate field from the base's disposed flag, which is private there and not visible to
    /// this class.
    /// </summary>
    private bool disposed;

    #region Properties

    public int ButtonCount { get { return 0; } }
    public ModeKind Status { get { return default(ModeKind); } } 
    public IntPtr NativeHandle { get { return default(IntPtr); } }
    public bool[] ButtonStates { get { return null; } } 
    bool[] IJoystickDevice.Buttons { get { return ButtonStates; } }
    public int[] AxisValues { get { return null; } }
    public int AxisCount { get { return 0; } }
    public int PovCount { get { return 0; } }
    public int BallCount { get { return 0; } }
    public bool IsConnected { get { return false; } }  
    public bool IsCalibrated { get { return false; } }
    public int VendorId { get { return 0; } }
    public Rewired.InputSource Source { get { return default(Rewired.InputSource); } }
    public AxisBuilderBase Capabilities { get { return null; } }

    #endregion

    public override void Update(Rewired.UpdateLoopType n) { 
    }

    public override void UpdateFinished() { 
    }

    public void UpdateValue(IntPtr n, int o, int p, int q, double r) { 
    }

    //===============================================
    // virtual methods
    //===============================================

    public override void Acquire() { 
    }

    public override void Unacquire() { 
    }

    public void SetJoystickId(int n) { 
    }

    private void Initialize() { 
    }

    private void ReadInput() {
    }

    private void ResetValues() { 
    }

    private void ClearValues() { 
    }

    /// <summary>
    /// Takes one HIDAxis and returns a LayoutMetrics, the element type of axisMetrics;
    /// CreateHatMetrics pairs an HIDHat with CompactLayoutMetrics, the element type of hatMetrics.
    /// </summary>
    private LayoutMetrics CreateAxisMetrics(Rewired.HID.HIDAxis n) {
        return null;
    }

    private CompactLayoutMetrics CreateHatMetrics(HIDHat n) {
        return null;
    }

    //===============================================
    // dispose
    //===============================================       
    protected override void Dispose(bool disposing) { 
    }
}
