using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Nester
    {
        internal static void Invoke(List<XYZ> points, XYZ point) => points.Add(point);
    }
}
