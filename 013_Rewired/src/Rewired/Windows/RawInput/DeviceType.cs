/*
 * Int enum of device kinds numbered implicitly from Joystick as 0 to Unknown as 5.
 */
namespace Rewired.Windows.RawInput
{
    internal enum DeviceType
    {
        Joystick,
        Gamepad,
        Keyboard,
        Mouse,
        MultiAxisController,
        Unknown
    }
}
