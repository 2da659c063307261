using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder008
    {
        internal static ISet<ElementId> Invoke(ViewSheet sheet) => sheet.GetAllPlacedViews();
    }
}
