using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class SelectionSetter
    {
        internal static void Invoke(Selection selection, ICollection<ElementId> ids) => selection.SetElementIds(ids);
    }
}
