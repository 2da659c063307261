using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder080
    {
        internal static bool Invoke(List<XYZ> points, XYZ point) => points.Remove(point);
    }
}
