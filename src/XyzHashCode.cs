using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XyzHashCode
    {
        internal static int Invoke(EqualityComparer<XYZ> comparer, XYZ point) => comparer.GetHashCode(point);
    }
}
