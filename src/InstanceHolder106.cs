using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder106
    {
        internal static void Invoke(Document document, ICollection<ElementId> ids) => document.Delete(ids);
    }
}
