using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder0157
    {
        internal static void HideTitle(RibbonPanel panel) => panel.Title = string.Empty;
    }
}
