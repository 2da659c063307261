using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolderSeven
    {
        internal static void Invoke(View view, ICollection<ElementId> ids) => view.HideElements(ids);
    }
}
