// Stand-in for the input library's platform and device types that 013 builds on. 013 only
// declares its platform layer (nothing calls it), so these are plain declarations.
namespace Rewired
{
    public abstract class PlatformInputManager
    {
    }

    public enum UpdateLoopType
    {
        Update,
        FixedUpdate,
        OnGUI
    }

    public enum InputSource
    {
        Unknown,
        Unity,
        DirectInput,
        XInput,
        RawInput
    }

    public class ButtonLoopSet
    {
    }
}

namespace Rewired.Utils.Classes.Data
{
    public class NativeBuffer
    {
    }
}

namespace Rewired.HID
{
    public class HIDAxis { }
    public class HIDHat { }
    public class HIDAccelerometer { }
    public class HIDGyroscope { }
    public class HIDTouchpad { }
    public class HidOutputReportHandler { }
    public class OutputReport { }
    public class PlayerStats { }
    public class DeviceCapabilities { }
}

namespace Rewired.HID.Drivers
{
    public abstract class HIDDeviceDriver
    {
    }
}

// Namespaces the code imports without using a type from them.
namespace Rewired.Data.Mapping { internal class Imported { } }
namespace Rewired.Utils.Interfaces { internal class Imported { } }
namespace Rewired.UI.ControlMapper { internal class Imported { } }
