// Stand-in for the input library's controllers (Rewired.Controller, CustomController, Joystick and
// the types the scripts name beside them). A custom controller holds the axis and button values
// that scripts write into it.
namespace Rewired
{
    public abstract class Controller
    {
        public string tag { get; set; }

        public abstract class Extension
        {
        }
    }

    public class CustomController : Controller
    {
        readonly float[] axes;
        readonly bool[] buttons;

        public CustomController(int axisCount, int buttonCount)
        {
            axes = new float[axisCount];
            buttons = new bool[buttonCount];
        }

        public int axisCount => axes.Length;
        public int buttonCount => buttons.Length;

        public bool touchButtonEventsEnabled { get; private set; }
        public bool touchJoystickEventsEnabled { get; private set; }

        public void SetAxisValue(int index, float value) => axes[index] = value;
        public float GetAxisValue(int index) => axes[index];
        public void SetButtonValue(int index, bool value) => buttons[index] = value;
        public bool GetButton(int index) => buttons[index];

        public void SetTouchButtonEventsEnabled(bool enabled) => touchButtonEventsEnabled = enabled;
        public void SetTouchJoystickEventsEnabled(bool enabled) => touchJoystickEventsEnabled = enabled;
    }

    public class Joystick : Controller
    {
    }

    public enum ControllerType
    {
        Keyboard,
        Mouse,
        Joystick,
        Custom
    }

    public enum AxisRange
    {
        Full,
        Positive,
        Negative
    }

    public class ControllerMap
    {
    }

    public class InputMapper
    {
    }

    public abstract class ControllerTemplate
    {
    }

    public interface IControllerTemplate { }
    public interface IControllerTemplateButton { }
    public interface IControllerTemplateAxis { }
    public interface IControllerTemplateThrottle { }
    public interface IControllerTemplateHat { }
    public interface IControllerTemplateThumbStick { }
    public interface IControllerTemplateYoke { }
    public interface IControllerTemplateDPad { }
    public interface IControllerTemplateStick { }
    public interface IControllerTemplateStick6D { }
}
