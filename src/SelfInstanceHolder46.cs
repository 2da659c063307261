using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder46
    {
        internal static int Invoke(List<XYZ> points) => points.Count;
    }
}
