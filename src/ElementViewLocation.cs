using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementViewLocation
    {
        internal static IEnumerable<XYZ> Invoke(Element element, View view)
        {
            BoundingBoxXYZ box = element.get_BoundingBox(view);
            return box == null ? Enumerable.Empty<XYZ>() : new[] { box.Min, box.Max };
        }
    }
}
