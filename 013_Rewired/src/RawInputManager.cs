using Rewired.Libraries.SharpDX.XInput;
using UnityEngine;

using Rewired.Utils;

internal partial class RawInputManager : Rewired.PlatformInputManager, IDirectInputPlatform
{
    private partial class DeviceScope
    {
    }
}
