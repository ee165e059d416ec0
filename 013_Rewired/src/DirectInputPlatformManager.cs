using Rewired.Windows.RawInput;
using UnityEngine;
using Rewired.Utils;

internal partial class DirectInputPlatformManager : Rewired.PlatformInputManager, IDirectInputPlatform
{
    private partial class ControllerMapping
    {
    }
}
