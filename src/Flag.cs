using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Flag
    {
        internal static bool Get(ref List<(List<Curve>, List<CurveLoop>)>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
