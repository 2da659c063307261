using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XyzEquality
    {
        internal static bool Invoke(EqualityComparer<XYZ> comparer, XYZ first, XYZ second) => comparer.Equals(first, second);
    }
}
