using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderTwo3
    {
        internal static (List<Curve>, List<CurveLoop>) Get(ref List<(List<Curve>, List<CurveLoop>)>.Enumerator enumerator) => enumerator.Current;
    }
}
