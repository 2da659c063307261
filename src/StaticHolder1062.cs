using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1062
    {
        internal static ICollection<ElementId> Invoke(Document document, ICollection<ElementId> ids) => document.Delete(ids);
    }
}
