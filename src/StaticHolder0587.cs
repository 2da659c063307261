using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder0587
    {
        internal static IList<RibbonItem> Execute(RibbonPanel panel, RibbonItemData item1, RibbonItemData item2) => panel.AddStackedItems(item1, item2);
    }
}
