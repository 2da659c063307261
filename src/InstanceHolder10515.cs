using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder10515
    {
        internal static void Execute(RibbonPanel panel) => panel.AddSeparator();
    }
}
