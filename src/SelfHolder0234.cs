using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder0234
    {
        internal static void Call(UIDocument uiDocument, ICollection<ElementId> ids) => uiDocument.Selection.SetElementIds(ids);
    }
}
