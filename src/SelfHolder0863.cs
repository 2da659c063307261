using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder0863
    {
        internal static string Invoke(RibbonPanel panel) => panel.Name;
    }
}
