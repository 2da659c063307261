using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class InstanceHolder443
    {
        internal static void SetElementIds(Selection selection, ICollection<ElementId> ids) => selection.SetElementIds(ids);
        internal static void Invoke(Selection selection, ICollection<ElementId> ids) => selection.SetElementIds(ids);

        internal static void Invoke(View view, ICollection<ElementId> ids) => view.IsolateElementsTemporary(ids);
    }
}
