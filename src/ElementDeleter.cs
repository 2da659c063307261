using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementDeleter
    {
        internal static ICollection<ElementId> Invoke(Document document, ICollection<ElementId> ids) => document.Delete(ids);
    }
}
