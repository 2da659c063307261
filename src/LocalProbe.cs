using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocalProbe
    {
        internal static ICollection<ElementId> Invoke(Document document, ElementId id) => document.Delete(id);
    }
}
