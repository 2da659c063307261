using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0566
    {
        internal static XYZ Invoke(List<XYZ> points, int index) => points[index];
    }
}
