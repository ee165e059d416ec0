namespace Rewired.Demos
{
    using System.Linq;

    public partial class CustomControllerDemo
    {
        // The action id doubles as the custom controller's axis index.
        private bool IsHorizontalActive(int actionId)
        {
            return this.HasAxis(actionId);
        }

        private bool IsVerticalActive(int actionId)
        {
            return this.HasAxis(actionId);
        }

        private bool HasAxis(int index)
        {
            return index >= 0 && index < this.controller.axisCount;
        }

        // The tags of the custom controllers the input manager holds.
        private class ControllerTagSet
        {
            private string[] tags;

            public static ControllerTagSet GetTags()
            {
                return new ControllerTagSet { tags = ReInput.controllers.GetControllers<CustomController>().Select(c => c.tag).ToArray() };
            }

            public bool ContainsTag(string tag)
            {
                return this.tags.Contains(tag);
            }
        }
    }
}
