using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Holder0963
    {
        internal static void Invoke(RibbonPanel panel) => panel.Visible = false;
    }
}
