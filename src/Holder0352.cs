using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0352
    {
        internal static void Invoke(View view, ICollection<ElementId> elementIds) => view.HideElementsTemporary(elementIds);
    }
}
