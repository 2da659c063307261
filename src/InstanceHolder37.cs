using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class InstanceHolder37
    {
        internal static IDialogSettings GetInstance() => new ParameterPushConfiguration();
    }
}
