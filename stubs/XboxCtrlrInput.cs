// Plain stand-in for the XboxCtrlrInput plug-in: no pad is read; GetAxis returns the value last set in XCI.axes.
namespace XboxCtrlrInput
{
    public enum XboxController { First }

    public enum XboxAxis { LeftStickX, LeftStickY, RightStickX, RightStickY }

    public static class XCI
    {
        public static float[] axes = new float[4];

        public static float GetAxis(XboxAxis axis, XboxController controller) => axes[(int)axis];
    }
}
