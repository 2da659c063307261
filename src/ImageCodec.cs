using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ImageCodec
    {
        internal static List<RibbonPanel> Invoke(UIApplication application, string tabName) => application.GetRibbonPanels(tabName);
    }
}
