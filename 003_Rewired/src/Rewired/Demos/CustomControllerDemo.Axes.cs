namespace Rewired.Demos
{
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
    }
}
