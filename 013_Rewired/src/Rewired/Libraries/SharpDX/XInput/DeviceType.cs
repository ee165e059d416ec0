/*
 * Byte-backed enum whose only named member, Gamepad, is 1, so the default zero matches none.
 */
namespace Rewired.Libraries.SharpDX.XInput
{
    internal enum DeviceType : byte
    {
        Gamepad = 1
    }
}
