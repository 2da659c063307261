using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CoralBeacon
    {
        internal static IEnumerable<ElementId> Invoke(IList<int> ids) => ids.Select(id => new ElementId(id));

        internal static IEnumerable<ElementId> Get(IList<int> ids) => Invoke(ids);
    }
}
